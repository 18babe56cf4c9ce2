-- マスターデータ: スキーマと行. DbData が persistentDataPath/master.db を作るときに一度だけ実行する.
-- テーブル名は "m_" + エンティティ名 (Entity を除く) の snake_case, カラム名はプロパティ名の snake_case.
-- どのテーブルも 1 列目が id (DbData は ORDER BY 1 で読み, リストを id - 1 の位置で使う).
-- 名前や文章はすべて仮のもの. 文字列の中にセミコロンは使わない.

CREATE TABLE m_member (
	serial_id INTEGER PRIMARY KEY,
	member_id INTEGER NOT NULL,
	type_id INTEGER NOT NULL,
	attribute_id INTEGER NOT NULL,
	name TEXT,
	name2 TEXT,
	dominant_arm INTEGER NOT NULL,
	pitcher REAL NOT NULL,
	catcher REAL NOT NULL,
	first REAL NOT NULL,
	second REAL NOT NULL,
	third REAL NOT NULL,
	short REAL NOT NULL,
	outfielder REAL NOT NULL,
	top_group REAL NOT NULL,
	middle_group REAL NOT NULL,
	last_group REAL NOT NULL,
	growth_speed INTEGER NOT NULL,
	rot_rate INTEGER NOT NULL,
	luck_point INTEGER NOT NULL,
	meet0 REAL NOT NULL,
	meet1 REAL NOT NULL,
	meet2 REAL NOT NULL,
	meet3 REAL NOT NULL,
	meet4 REAL NOT NULL,
	meet5 REAL NOT NULL,
	power0 REAL NOT NULL,
	power1 REAL NOT NULL,
	power2 REAL NOT NULL,
	power3 REAL NOT NULL,
	power4 REAL NOT NULL,
	power5 REAL NOT NULL,
	run0 REAL NOT NULL,
	run1 REAL NOT NULL,
	run2 REAL NOT NULL,
	run3 REAL NOT NULL,
	run4 REAL NOT NULL,
	run5 REAL NOT NULL,
	throw0 REAL NOT NULL,
	throw1 REAL NOT NULL,
	throw2 REAL NOT NULL,
	throw3 REAL NOT NULL,
	throw4 REAL NOT NULL,
	throw5 REAL NOT NULL,
	defensive0 REAL NOT NULL,
	defensive1 REAL NOT NULL,
	defensive2 REAL NOT NULL,
	defensive3 REAL NOT NULL,
	defensive4 REAL NOT NULL,
	defensive5 REAL NOT NULL,
	speed0 REAL NOT NULL,
	speed1 REAL NOT NULL,
	speed2 REAL NOT NULL,
	speed3 REAL NOT NULL,
	speed4 REAL NOT NULL,
	speed5 REAL NOT NULL,
	control0 REAL NOT NULL,
	control1 REAL NOT NULL,
	control2 REAL NOT NULL,
	control3 REAL NOT NULL,
	control4 REAL NOT NULL,
	control5 REAL NOT NULL,
	stamina0 REAL NOT NULL,
	stamina1 REAL NOT NULL,
	stamina2 REAL NOT NULL,
	stamina3 REAL NOT NULL,
	stamina4 REAL NOT NULL,
	stamina5 REAL NOT NULL,
	slider0 REAL NOT NULL,
	slider1 REAL NOT NULL,
	slider2 REAL NOT NULL,
	slider3 REAL NOT NULL,
	slider4 REAL NOT NULL,
	slider5 REAL NOT NULL,
	curve0 REAL NOT NULL,
	curve1 REAL NOT NULL,
	curve2 REAL NOT NULL,
	curve3 REAL NOT NULL,
	curve4 REAL NOT NULL,
	curve5 REAL NOT NULL,
	fork0 REAL NOT NULL,
	fork1 REAL NOT NULL,
	fork2 REAL NOT NULL,
	fork3 REAL NOT NULL,
	fork4 REAL NOT NULL,
	fork5 REAL NOT NULL,
	sinker0 REAL NOT NULL,
	sinker1 REAL NOT NULL,
	sinker2 REAL NOT NULL,
	sinker3 REAL NOT NULL,
	sinker4 REAL NOT NULL,
	sinker5 REAL NOT NULL,
	shoot0 REAL NOT NULL,
	shoot1 REAL NOT NULL,
	shoot2 REAL NOT NULL,
	shoot3 REAL NOT NULL,
	shoot4 REAL NOT NULL,
	shoot5 REAL NOT NULL,
	skill_list INTEGER,
	unlock_turn INTEGER NOT NULL,
	star_member INTEGER NOT NULL,
	price INTEGER NOT NULL,
	picture_path TEXT,
	personality TEXT
);

CREATE TABLE m_member_skill (
	skill_id INTEGER PRIMARY KEY,
	name TEXT,
	trigger_percentage INTEGER NOT NULL,
	random_num_attack_min INTEGER NOT NULL,
	random_num_attack_max INTEGER NOT NULL,
	random_num_defense_min INTEGER NOT NULL,
	random_num_defense_max INTEGER NOT NULL
);

CREATE TABLE m_member_skill2 (
	serial_id INTEGER PRIMARY KEY,
	skill_id INTEGER NOT NULL,
	member_id INTEGER NOT NULL
);

CREATE TABLE m_my_team (
	serial_id INTEGER PRIMARY KEY,
	display_no INTEGER NOT NULL DEFAULT 0,
	pitcher REAL NOT NULL,
	catcher REAL NOT NULL,
	first REAL NOT NULL,
	second REAL NOT NULL,
	third REAL NOT NULL,
	short REAL NOT NULL,
	outfielder REAL NOT NULL,
	meet REAL NOT NULL,
	meet_limit_break INTEGER NOT NULL,
	power REAL NOT NULL,
	power_limit_break INTEGER NOT NULL,
	run REAL NOT NULL,
	run_limit_break INTEGER NOT NULL,
	throw REAL NOT NULL,
	throw_limit_break INTEGER NOT NULL,
	defensive REAL NOT NULL,
	defensive_limit_break INTEGER NOT NULL,
	speed REAL NOT NULL,
	speed_limit_break INTEGER NOT NULL,
	control REAL NOT NULL,
	control_limit_break INTEGER NOT NULL,
	stamina REAL NOT NULL,
	stamina_limit_break INTEGER NOT NULL,
	slider REAL NOT NULL,
	slider_limit_break INTEGER NOT NULL,
	curve REAL NOT NULL,
	curve_limit_break INTEGER NOT NULL,
	fork REAL NOT NULL,
	fork_limit_break INTEGER NOT NULL,
	sinker REAL NOT NULL,
	sinker_limit_break INTEGER NOT NULL,
	shoot REAL NOT NULL,
	shoot_limit_break INTEGER NOT NULL
);

CREATE TABLE m_lottery (
	lottery_id INTEGER PRIMARY KEY,
	n INTEGER NOT NULL,
	r INTEGER NOT NULL,
	sr INTEGER NOT NULL,
	ssr INTEGER NOT NULL,
	ur INTEGER NOT NULL
);

CREATE TABLE m_campaign (
	day_start INTEGER PRIMARY KEY,
	day_end INTEGER,
	ticket_id INTEGER NOT NULL,
	payment_id INTEGER NOT NULL,
	first_member_id INTEGER NOT NULL,
	scout_id INTEGER NOT NULL,
	comment TEXT
);

CREATE TABLE m_campaign_member (
	member_id INTEGER PRIMARY KEY,
	day_start INTEGER NOT NULL,
	day_end INTEGER
);

CREATE TABLE m_login_bonus (
	serial_id INTEGER PRIMARY KEY,
	add_point INTEGER NOT NULL,
	add_ticket INTEGER NOT NULL,
	facility INTEGER NOT NULL,
	bonus_rate_movie REAL NOT NULL,
	bonus_rate_minigame REAL NOT NULL,
	bonus_rate_training REAL NOT NULL,
	bonus_rate_match REAL NOT NULL,
	bonus_rate_event REAL NOT NULL,
	bonus_rate_sns REAL NOT NULL,
	bonus_rate_ending REAL NOT NULL
);

CREATE TABLE m_max_freshness (
	serial_id INTEGER PRIMARY KEY,
	max_freshness INTEGER NOT NULL
);

CREATE TABLE m_price (
	price_id INTEGER PRIMARY KEY,
	price INTEGER NOT NULL
);

CREATE TABLE m_dominant_arm (
	dominant_arm_id INTEGER PRIMARY KEY,
	dominant_arm TEXT,
	effecct TEXT
);

CREATE TABLE m_attribute (
	attribute_id INTEGER PRIMARY KEY,
	name TEXT,
	effect TEXT,
	trigger_percentage INTEGER NOT NULL,
	top_group INTEGER NOT NULL,
	middle_group INTEGER NOT NULL,
	last_group INTEGER NOT NULL,
	growth_speed INTEGER NOT NULL,
	rot_rate INTEGER NOT NULL,
	luck_point INTEGER NOT NULL,
	meet INTEGER NOT NULL,
	power INTEGER NOT NULL,
	run INTEGER NOT NULL,
	throw INTEGER NOT NULL,
	defensive INTEGER NOT NULL,
	speed INTEGER NOT NULL,
	control INTEGER NOT NULL,
	stamina INTEGER NOT NULL,
	slider INTEGER NOT NULL,
	curve INTEGER NOT NULL,
	fork INTEGER NOT NULL,
	sinker INTEGER NOT NULL,
	shoot INTEGER NOT NULL,
	display_priority INTEGER NOT NULL,
	picture_path TEXT
);

CREATE TABLE m_harmony (
	harmony_id INTEGER PRIMARY KEY,
	name TEXT,
	effect TEXT,
	trigger_percentage INTEGER NOT NULL,
	top_group INTEGER NOT NULL,
	middle_group INTEGER NOT NULL,
	last_group INTEGER NOT NULL,
	growth_speed INTEGER NOT NULL,
	rot_rate INTEGER NOT NULL,
	luck_point INTEGER NOT NULL,
	meet INTEGER NOT NULL,
	power INTEGER NOT NULL,
	run INTEGER NOT NULL,
	throw INTEGER NOT NULL,
	defensive INTEGER NOT NULL,
	speed INTEGER NOT NULL,
	control INTEGER NOT NULL,
	stamina INTEGER NOT NULL,
	slider INTEGER NOT NULL,
	curve INTEGER NOT NULL,
	fork INTEGER NOT NULL,
	sinker INTEGER NOT NULL,
	shoot INTEGER NOT NULL,
	display_priority INTEGER NOT NULL,
	picture_path TEXT
);

CREATE TABLE m_harmony2 (
	harmony2_id INTEGER PRIMARY KEY,
	harmony_id INTEGER NOT NULL,
	member_id INTEGER NOT NULL
);

CREATE TABLE m_coach (
	serial_id INTEGER PRIMARY KEY,
	name TEXT,
	name2 TEXT,
	skill_id INTEGER NOT NULL,
	unlock_turn INTEGER NOT NULL,
	price INTEGER NOT NULL,
	picture_id TEXT,
	personality TEXT
);

CREATE TABLE m_coach_skill (
	skill_id INTEGER PRIMARY KEY,
	name TEXT,
	trigger_percentage INTEGER NOT NULL,
	top_group INTEGER NOT NULL,
	middle_group INTEGER NOT NULL,
	last_group INTEGER NOT NULL,
	growth_speed INTEGER NOT NULL,
	rot_rate INTEGER NOT NULL,
	luck_point INTEGER NOT NULL,
	meet INTEGER NOT NULL,
	power INTEGER NOT NULL,
	run INTEGER NOT NULL,
	throw INTEGER NOT NULL,
	defensive INTEGER NOT NULL,
	speed INTEGER NOT NULL,
	control INTEGER NOT NULL,
	stamina INTEGER NOT NULL,
	slider INTEGER NOT NULL,
	curve INTEGER NOT NULL,
	fork INTEGER NOT NULL,
	sinker INTEGER NOT NULL,
	shoot INTEGER NOT NULL,
	comment TEXT
);

CREATE TABLE m_manager (
	serial_id INTEGER PRIMARY KEY,
	name TEXT,
	name2 TEXT,
	skill_id INTEGER NOT NULL,
	unlock_turn INTEGER NOT NULL,
	price INTEGER NOT NULL,
	picture_id TEXT,
	personality TEXT
);

CREATE TABLE m_manager_skill (
	skill_id INTEGER PRIMARY KEY,
	name TEXT,
	trigger_percentage INTEGER NOT NULL,
	top_group INTEGER NOT NULL,
	middle_group INTEGER NOT NULL,
	last_group INTEGER NOT NULL,
	growth_speed INTEGER NOT NULL,
	rot_rate INTEGER NOT NULL,
	luck_point INTEGER NOT NULL,
	meet INTEGER NOT NULL,
	power INTEGER NOT NULL,
	run INTEGER NOT NULL,
	throw INTEGER NOT NULL,
	defensive INTEGER NOT NULL,
	speed INTEGER NOT NULL,
	control INTEGER NOT NULL,
	stamina INTEGER NOT NULL,
	slider INTEGER NOT NULL,
	curve INTEGER NOT NULL,
	fork INTEGER NOT NULL,
	sinker INTEGER NOT NULL,
	shoot INTEGER NOT NULL,
	comment TEXT
);

CREATE TABLE m_enemy_team_detail (
	enemy_team_id INTEGER PRIMARY KEY,
	team_id INTEGER NOT NULL,
	name TEXT,
	scoreboard_name TEXT,
	point1 INTEGER NOT NULL,
	point2 INTEGER NOT NULL,
	point3 INTEGER NOT NULL,
	point4 INTEGER NOT NULL,
	comment_win1 TEXT,
	comment_win2 TEXT,
	comment_lose1 TEXT,
	comment_lose2 TEXT
);

CREATE TABLE m_cpu_team_detail (
	team_id INTEGER PRIMARY KEY,
	name TEXT,
	scoreboard_name TEXT,
	comment TEXT,
	comment_win1 TEXT,
	comment_win2 TEXT,
	comment_lose1 TEXT,
	comment_lose2 TEXT,
	leader_picture_path TEXT
);

CREATE TABLE m_enemy (
	serial_id INTEGER PRIMARY KEY,
	team_id INTEGER NOT NULL,
	batting_order INTEGER NOT NULL,
	position INTEGER NOT NULL,
	grade INTEGER NOT NULL,
	name TEXT,
	name2 TEXT,
	dominant_arm INTEGER NOT NULL,
	pitcher REAL NOT NULL,
	catcher REAL NOT NULL,
	first REAL NOT NULL,
	second REAL NOT NULL,
	third REAL NOT NULL,
	short REAL NOT NULL,
	outfielder REAL NOT NULL,
	top_group REAL NOT NULL,
	middle_group REAL NOT NULL,
	last_group REAL NOT NULL,
	meet REAL NOT NULL,
	power REAL NOT NULL,
	run REAL NOT NULL,
	throw REAL NOT NULL,
	defensive REAL NOT NULL,
	speed REAL NOT NULL,
	control REAL NOT NULL,
	stamina REAL NOT NULL,
	slider REAL NOT NULL,
	curve REAL NOT NULL,
	fork REAL NOT NULL,
	sinker REAL NOT NULL,
	shoot REAL NOT NULL,
	skill_list INTEGER,
	picture_id TEXT,
	personality TEXT
);

CREATE TABLE m_event (
	serial_id INTEGER PRIMARY KEY,
	happen_turn INTEGER NOT NULL,
	event_id INTEGER NOT NULL,
	condition INTEGER NOT NULL,
	judge_turn INTEGER,
	match_attribute INTEGER,
	enemy_team_id INTEGER NOT NULL,
	event_name TEXT,
	message TEXT,
	picture_id TEXT
);

CREATE TABLE m_event_calendar (
	turn INTEGER PRIMARY KEY,
	rot_rate REAL NOT NULL
);

CREATE TABLE m_random_event (
	serial_id INTEGER PRIMARY KEY,
	group_id INTEGER NOT NULL,
	happen_percentage INTEGER NOT NULL,
	name TEXT,
	point INTEGER NOT NULL,
	meet REAL NOT NULL,
	power REAL NOT NULL,
	run REAL NOT NULL,
	throw REAL NOT NULL,
	defensive REAL NOT NULL,
	speed REAL NOT NULL,
	control REAL NOT NULL,
	stamina REAL NOT NULL,
	slider REAL NOT NULL,
	curve REAL NOT NULL,
	fork REAL NOT NULL,
	sinker REAL NOT NULL,
	shoot REAL NOT NULL,
	fresh INTEGER NOT NULL,
	comment TEXT
);

CREATE TABLE m_match_score (
	serial_id INTEGER PRIMARY KEY,
	damage REAL NOT NULL,
	score_0 INTEGER NOT NULL,
	score_1 INTEGER NOT NULL,
	score_2 INTEGER NOT NULL,
	score_3 INTEGER NOT NULL,
	score_4 INTEGER NOT NULL,
	score_5 INTEGER NOT NULL,
	score_6 INTEGER NOT NULL,
	score_7 INTEGER NOT NULL,
	score_8 INTEGER NOT NULL,
	score_9 INTEGER NOT NULL
);

CREATE TABLE m_match_result (
	result_id INTEGER PRIMARY KEY,
	result INTEGER NOT NULL,
	point_difference INTEGER NOT NULL,
	point INTEGER NOT NULL,
	comment_0 TEXT,
	comment_1 TEXT,
	comment_2 TEXT,
	comment_3 TEXT,
	comment_4 TEXT,
	enemy_team_comment_id INTEGER NOT NULL
);

CREATE TABLE m_limit_break_point (
	serial_id INTEGER PRIMARY KEY,
	first INTEGER NOT NULL,
	second INTEGER NOT NULL,
	third INTEGER NOT NULL,
	fourth INTEGER NOT NULL
);

CREATE TABLE m_defense_levelup_point (
	serial_id INTEGER PRIMARY KEY,
	f INTEGER NOT NULL,
	e INTEGER NOT NULL,
	d INTEGER NOT NULL,
	c INTEGER NOT NULL,
	b INTEGER NOT NULL,
	a INTEGER NOT NULL,
	s INTEGER NOT NULL
);

CREATE TABLE m_training (
	serial_id INTEGER PRIMARY KEY,
	training_id INTEGER NOT NULL,
	name TEXT,
	training_level INTEGER NOT NULL,
	meet REAL NOT NULL,
	power REAL NOT NULL,
	run REAL NOT NULL,
	throw REAL NOT NULL,
	defence REAL NOT NULL,
	speed REAL NOT NULL,
	controll REAL NOT NULL,
	stamina REAL NOT NULL,
	breaking_ball REAL NOT NULL,
	meet_degree INTEGER NOT NULL,
	power_degree INTEGER NOT NULL,
	run_degree INTEGER NOT NULL,
	throw_degree INTEGER NOT NULL,
	defence_degree INTEGER NOT NULL,
	speed_degree INTEGER NOT NULL,
	controll_degree INTEGER NOT NULL,
	stamina_degree INTEGER NOT NULL,
	breaking_ball_degree INTEGER NOT NULL
);

CREATE TABLE m_clubroom_item (
	item_id INTEGER PRIMARY KEY,
	sprite_name TEXT,
	width INTEGER NOT NULL,
	height INTEGER NOT NULL,
	se_name TEXT,
	popup_rate REAL NOT NULL,
	popup_interval INTEGER NOT NULL,
	alive_time REAL NOT NULL,
	point INTEGER NOT NULL,
	freshness INTEGER NOT NULL,
	facility INTEGER NOT NULL
);

CREATE TABLE m_title (
	serial_id INTEGER PRIMARY KEY,
	name TEXT,
	comment TEXT
);

CREATE TABLE m_tips (
	tips_id INTEGER PRIMARY KEY,
	title TEXT,
	comment TEXT,
	unlock_round INTEGER NOT NULL
);

CREATE TABLE m_tutorial (
	tutorial_id INTEGER PRIMARY KEY,
	group_id INTEGER NOT NULL,
	title TEXT,
	picture_path TEXT,
	turn INTEGER NOT NULL
);

BEGIN;

-- 選手: 1752 行 (serial_id 1..1752 が MemberList の位置)
-- 1..1730: member_id m = 1..346 が 5 行ずつ (N, R, SR, SSR, UR), 1731..1747: 初期マイチーム 17 人 (member_id 347..363),
-- 1748..1751: 予備 (364..367), 1752: 図鑑コンプリート報酬 (368, UR). member_id が 4 の倍数の選手は投手.
-- SSR と UR の行は star_member = 1, N, R, SR の行は 0. unlock_turn はすべて 1.
WITH RECURSIVE s(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM s WHERE n < 1752),
a AS (
	SELECT n,
		CASE WHEN n <= 1730 THEN (n - 1) / 5 + 1 ELSE n - 1730 + 346 END AS m,
		CASE WHEN n <= 1730 THEN (n - 1) % 5 WHEN n = 1752 THEN 4 ELSE 0 END AS k
	FROM s
),
b AS (
	SELECT n, m, k, CASE WHEN m % 4 = 0 THEN 1 ELSE 0 END AS p, m % 7 AS pos, 30 + 8 * k + m % 7 AS b FROM a
),
c AS (
	SELECT n, m, k, p, pos,
		CASE WHEN p = 1 THEN b / 2 ELSE b END + (m % 9) - 4 AS v0,
		CASE WHEN p = 1 THEN 60 ELSE 100 END AS t0,
		CASE WHEN p = 1 THEN b / 2 ELSE b END + ((m + 3) % 9) - 4 AS v1,
		CASE WHEN p = 1 THEN 60 ELSE 100 END AS t1,
		CASE WHEN p = 1 THEN b / 2 ELSE b END + ((m + 6) % 9) - 4 AS v2,
		CASE WHEN p = 1 THEN 60 ELSE 100 END AS t2,
		CASE WHEN p = 1 THEN b / 2 ELSE b END + ((m + 9) % 9) - 4 AS v3,
		CASE WHEN p = 1 THEN 60 ELSE 100 END AS t3,
		CASE WHEN p = 1 THEN b / 2 ELSE b END + ((m + 12) % 9) - 4 AS v4,
		CASE WHEN p = 1 THEN 60 ELSE 100 END AS t4,
		CASE WHEN p = 1 THEN 115 + 5 * k + m % 6 ELSE 90 + m % 10 END AS v5,
		CASE WHEN p = 1 THEN 160 ELSE 120 END AS t5,
		CASE WHEN p = 1 THEN b + ((m + 18) % 9) - 4 ELSE 10 + (m + 6) % 5 END AS v6,
		CASE WHEN p = 1 THEN 100 ELSE 50 END AS t6,
		CASE WHEN p = 1 THEN b + ((m + 21) % 9) - 4 ELSE 10 + (m + 7) % 5 END AS v7,
		CASE WHEN p = 1 THEN 100 ELSE 50 END AS t7,
		CASE WHEN p = 1 THEN b + ((m + 24) % 9) - 4 ELSE 10 + (m + 8) % 5 END AS v8,
		CASE WHEN p = 1 THEN 100 ELSE 50 END AS t8,
		CASE WHEN p = 1 THEN b + ((m + 27) % 9) - 4 ELSE 10 + (m + 9) % 5 END AS v9,
		CASE WHEN p = 1 THEN 100 ELSE 50 END AS t9,
		CASE WHEN p = 1 THEN b + ((m + 30) % 9) - 4 ELSE 10 + (m + 10) % 5 END AS v10,
		CASE WHEN p = 1 THEN 100 ELSE 50 END AS t10,
		CASE WHEN p = 1 THEN b + ((m + 33) % 9) - 4 ELSE 10 + (m + 11) % 5 END AS v11,
		CASE WHEN p = 1 THEN 100 ELSE 50 END AS t11,
		CASE WHEN p = 1 THEN b + ((m + 36) % 9) - 4 ELSE 10 + (m + 12) % 5 END AS v12,
		CASE WHEN p = 1 THEN 100 ELSE 50 END AS t12
	FROM b
)
INSERT INTO m_member (serial_id, member_id, type_id, attribute_id, name, name2, dominant_arm, pitcher, catcher, first, second, third, short, outfielder, top_group, middle_group, last_group, growth_speed, rot_rate, luck_point, meet0, meet1, meet2, meet3, meet4, meet5, power0, power1, power2, power3, power4, power5, run0, run1, run2, run3, run4, run5, throw0, throw1, throw2, throw3, throw4, throw5, defensive0, defensive1, defensive2, defensive3, defensive4, defensive5, speed0, speed1, speed2, speed3, speed4, speed5, control0, control1, control2, control3, control4, control5, stamina0, stamina1, stamina2, stamina3, stamina4, stamina5, slider0, slider1, slider2, slider3, slider4, slider5, curve0, curve1, curve2, curve3, curve4, curve5, fork0, fork1, fork2, fork3, fork4, fork5, sinker0, sinker1, sinker2, sinker3, sinker4, sinker5, shoot0, shoot1, shoot2, shoot3, shoot4, shoot5, skill_list, unlock_turn, star_member, price, picture_path, personality)
SELECT
	n,
	m,
	k + 1,
	m % 5 + 1,
	printf('選手%04d', m),
	printf('センシュ%04d', m),
	CASE WHEN m % 3 = 0 THEN 2 ELSE 1 END,
	CASE WHEN p = 1 THEN 60 + 8 * k + m % 5 ELSE 10 + m % 10 END,
	CASE WHEN p = 0 AND pos = 0 THEN 60 + 8 * k + m % 5 ELSE 20 + (m * 3) % 25 END,
	CASE WHEN p = 0 AND pos = 1 THEN 60 + 8 * k + m % 5 ELSE 20 + (m * 3) % 25 END,
	CASE WHEN p = 0 AND pos = 2 THEN 60 + 8 * k + m % 5 ELSE 20 + (m * 3) % 25 END,
	CASE WHEN p = 0 AND pos = 3 THEN 60 + 8 * k + m % 5 ELSE 20 + (m * 3) % 25 END,
	CASE WHEN p = 0 AND pos = 4 THEN 60 + 8 * k + m % 5 ELSE 20 + (m * 3) % 25 END,
	CASE WHEN p = 0 AND pos IN (5, 6) THEN 60 + 8 * k + m % 5 ELSE 20 + (m * 3) % 25 END,
	40 + (m * 7) % 50,
	40 + (m * 11) % 50,
	40 + (m * 13) % 50,
	80 + (m % 5) * 10,
	10 + (m % 5) * 10,
	100,
	ROUND(v0 + 0 * (t0 - v0) / 5.0, 1), ROUND(v0 + 1 * (t0 - v0) / 5.0, 1), ROUND(v0 + 2 * (t0 - v0) / 5.0, 1), ROUND(v0 + 3 * (t0 - v0) / 5.0, 1), ROUND(v0 + 4 * (t0 - v0) / 5.0, 1), ROUND(v0 + 5 * (t0 - v0) / 5.0, 1),
	ROUND(v1 + 0 * (t1 - v1) / 5.0, 1), ROUND(v1 + 1 * (t1 - v1) / 5.0, 1), ROUND(v1 + 2 * (t1 - v1) / 5.0, 1), ROUND(v1 + 3 * (t1 - v1) / 5.0, 1), ROUND(v1 + 4 * (t1 - v1) / 5.0, 1), ROUND(v1 + 5 * (t1 - v1) / 5.0, 1),
	ROUND(v2 + 0 * (t2 - v2) / 5.0, 1), ROUND(v2 + 1 * (t2 - v2) / 5.0, 1), ROUND(v2 + 2 * (t2 - v2) / 5.0, 1), ROUND(v2 + 3 * (t2 - v2) / 5.0, 1), ROUND(v2 + 4 * (t2 - v2) / 5.0, 1), ROUND(v2 + 5 * (t2 - v2) / 5.0, 1),
	ROUND(v3 + 0 * (t3 - v3) / 5.0, 1), ROUND(v3 + 1 * (t3 - v3) / 5.0, 1), ROUND(v3 + 2 * (t3 - v3) / 5.0, 1), ROUND(v3 + 3 * (t3 - v3) / 5.0, 1), ROUND(v3 + 4 * (t3 - v3) / 5.0, 1), ROUND(v3 + 5 * (t3 - v3) / 5.0, 1),
	ROUND(v4 + 0 * (t4 - v4) / 5.0, 1), ROUND(v4 + 1 * (t4 - v4) / 5.0, 1), ROUND(v4 + 2 * (t4 - v4) / 5.0, 1), ROUND(v4 + 3 * (t4 - v4) / 5.0, 1), ROUND(v4 + 4 * (t4 - v4) / 5.0, 1), ROUND(v4 + 5 * (t4 - v4) / 5.0, 1),
	ROUND(v5 + 0 * (t5 - v5) / 5.0, 1), ROUND(v5 + 1 * (t5 - v5) / 5.0, 1), ROUND(v5 + 2 * (t5 - v5) / 5.0, 1), ROUND(v5 + 3 * (t5 - v5) / 5.0, 1), ROUND(v5 + 4 * (t5 - v5) / 5.0, 1), ROUND(v5 + 5 * (t5 - v5) / 5.0, 1),
	ROUND(v6 + 0 * (t6 - v6) / 5.0, 1), ROUND(v6 + 1 * (t6 - v6) / 5.0, 1), ROUND(v6 + 2 * (t6 - v6) / 5.0, 1), ROUND(v6 + 3 * (t6 - v6) / 5.0, 1), ROUND(v6 + 4 * (t6 - v6) / 5.0, 1), ROUND(v6 + 5 * (t6 - v6) / 5.0, 1),
	ROUND(v7 + 0 * (t7 - v7) / 5.0, 1), ROUND(v7 + 1 * (t7 - v7) / 5.0, 1), ROUND(v7 + 2 * (t7 - v7) / 5.0, 1), ROUND(v7 + 3 * (t7 - v7) / 5.0, 1), ROUND(v7 + 4 * (t7 - v7) / 5.0, 1), ROUND(v7 + 5 * (t7 - v7) / 5.0, 1),
	ROUND(v8 + 0 * (t8 - v8) / 5.0, 1), ROUND(v8 + 1 * (t8 - v8) / 5.0, 1), ROUND(v8 + 2 * (t8 - v8) / 5.0, 1), ROUND(v8 + 3 * (t8 - v8) / 5.0, 1), ROUND(v8 + 4 * (t8 - v8) / 5.0, 1), ROUND(v8 + 5 * (t8 - v8) / 5.0, 1),
	ROUND(v9 + 0 * (t9 - v9) / 5.0, 1), ROUND(v9 + 1 * (t9 - v9) / 5.0, 1), ROUND(v9 + 2 * (t9 - v9) / 5.0, 1), ROUND(v9 + 3 * (t9 - v9) / 5.0, 1), ROUND(v9 + 4 * (t9 - v9) / 5.0, 1), ROUND(v9 + 5 * (t9 - v9) / 5.0, 1),
	ROUND(v10 + 0 * (t10 - v10) / 5.0, 1), ROUND(v10 + 1 * (t10 - v10) / 5.0, 1), ROUND(v10 + 2 * (t10 - v10) / 5.0, 1), ROUND(v10 + 3 * (t10 - v10) / 5.0, 1), ROUND(v10 + 4 * (t10 - v10) / 5.0, 1), ROUND(v10 + 5 * (t10 - v10) / 5.0, 1),
	ROUND(v11 + 0 * (t11 - v11) / 5.0, 1), ROUND(v11 + 1 * (t11 - v11) / 5.0, 1), ROUND(v11 + 2 * (t11 - v11) / 5.0, 1), ROUND(v11 + 3 * (t11 - v11) / 5.0, 1), ROUND(v11 + 4 * (t11 - v11) / 5.0, 1), ROUND(v11 + 5 * (t11 - v11) / 5.0, 1),
	ROUND(v12 + 0 * (t12 - v12) / 5.0, 1), ROUND(v12 + 1 * (t12 - v12) / 5.0, 1), ROUND(v12 + 2 * (t12 - v12) / 5.0, 1), ROUND(v12 + 3 * (t12 - v12) / 5.0, 1), ROUND(v12 + 4 * (t12 - v12) / 5.0, 1), ROUND(v12 + 5 * (t12 - v12) / 5.0, 1),
	NULL,
	1,
	CASE WHEN k >= 3 THEN 1 ELSE 0 END,
	k + 1,
	printf('member_%04d', m),
	CASE m % 5 WHEN 0 THEN '明るく元気なムードメーカー。' WHEN 1 THEN '口数は少ないが練習熱心な努力家。' WHEN 2 THEN 'ここ一番に強い勝負師。' WHEN 3 THEN '仲間思いで面倒見がいい。' ELSE 'マイペースだが才能は本物。' END
FROM c ORDER BY n;

-- 選手スキル
INSERT INTO m_member_skill (skill_id, name, trigger_percentage, random_num_attack_min, random_num_attack_max, random_num_defense_min, random_num_defense_max) VALUES
	(1, '勝負強さ', 20, -1, 3, 0, 2),
	(2, '粘り打ち', 30, 0, 4, 0, 3),
	(3, '俊足', 40, 0, 5, 0, 2),
	(4, '強肩', 20, 0, 3, 0, 3),
	(5, '鉄壁', 30, -1, 4, 0, 2),
	(6, '速球', 40, 0, 5, 0, 3),
	(7, '精密機械', 20, 0, 3, 0, 2),
	(8, '不屈', 30, 0, 4, 0, 3),
	(9, 'ムードメーカー', 40, -1, 5, 0, 2),
	(10, '集中力', 20, 0, 3, 0, 3);

-- 選手スキルの割り当て: member_id の 1 の位が 7 の選手 (7, 17, .., 337) に 1 つずつ, 報酬選手 368 にも 1 つ.
WITH RECURSIVE s(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM s WHERE n < 34)
INSERT INTO m_member_skill2 (serial_id, skill_id, member_id)
SELECT n, (n - 1) % 10 + 1, (n - 1) * 10 + 7 FROM s
UNION ALL SELECT 35, 10, 368;

-- 抽選確率 (%): 1..30 初期メンバー, 31..60 スカウト (N, R, SR のみ), 61..90 ちゅうせん券, 91..120 課金 (SSR, UR のみ).
-- キャンペーンの first_member_id / scout_id / ticket_id / payment_id がこの lottery_id を指す (標準は 1, 31, 61, 91).
WITH RECURSIVE s(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM s WHERE n < 120)
INSERT INTO m_lottery (lottery_id, n, r, sr, ssr, ur)
SELECT n,
	CASE WHEN n <= 60 THEN 60 ELSE 0 END,
	CASE WHEN n <= 60 THEN 30 ELSE 0 END,
	CASE WHEN n <= 60 THEN 10 ELSE 0 END,
	CASE WHEN n <= 60 THEN 0 WHEN n <= 90 THEN 85 ELSE 70 END,
	CASE WHEN n <= 60 THEN 0 WHEN n <= 90 THEN 15 ELSE 30 END
FROM s;

-- キャンペーン: 365 日目から続く最後のキャンペーン 1 行 (それまでは TitleController の標準キャンペーン). campaign_member は 0 行.
INSERT INTO m_campaign (day_start, day_end, ticket_id, payment_id, first_member_id, scout_id, comment) VALUES
	(365, NULL, 61, 91, 1, 31, '1周年記念キャンペーン開催中！ これからもよろしくね。');

-- ログインボーナス: 7 日分 (どの行もポイントかチケットが 0 ではない), 倍率はすべて 1.0
INSERT INTO m_login_bonus (serial_id, add_point, add_ticket, facility, bonus_rate_movie, bonus_rate_minigame, bonus_rate_training, bonus_rate_match, bonus_rate_event, bonus_rate_sns, bonus_rate_ending) VALUES
	(1, 100, 0, 0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0),
	(2, 0, 1, 0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0),
	(3, 200, 0, 0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0),
	(4, 100, 0, 1, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0),
	(5, 0, 2, 0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0),
	(6, 300, 0, 0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0),
	(7, 500, 3, 1, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0);

-- 周回ごとの最大鮮度 (RoundCount 0..9)
INSERT INTO m_max_freshness (serial_id, max_freshness) VALUES
	(1, 20),
	(2, 22),
	(3, 24),
	(4, 26),
	(5, 28),
	(6, 30),
	(7, 32),
	(8, 34),
	(9, 36),
	(10, 38);

-- 価格 (ポイント): 選手は price = レア度 (1..5), コーチと監督は 1..10
INSERT INTO m_price (price_id, price) VALUES
	(1, 100),
	(2, 200),
	(3, 300),
	(4, 500),
	(5, 800),
	(6, 1000),
	(7, 1500),
	(8, 2000),
	(9, 3000),
	(10, 5000);

-- 利き腕
INSERT INTO m_dominant_arm (dominant_arm_id, dominant_arm, effecct) VALUES
	(1, '右', '右投げ'),
	(2, '左', '左投げ');

-- 属性 1..5 (能力倍率は %, 100 が変化なし)
INSERT INTO m_attribute (attribute_id, name, effect, trigger_percentage, top_group, middle_group, last_group, growth_speed, rot_rate, luck_point, meet, power, run, throw, defensive, speed, control, stamina, slider, curve, fork, sinker, shoot, display_priority, picture_path) VALUES
	(1, 'マスコット', '同じ属性の選手が3人以上いると、チームの能力が上がる。', 50, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 100, 100, 1, 'icon_attribute_1'),
	(2, 'ハンサム', '同じ属性の選手が3人以上いると、チームの能力が上がる。', 50, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 100, 2, 'icon_attribute_2'),
	(3, 'トリック', '同じ属性の選手が3人以上いると、チームの能力が上がる。', 50, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 3, 'icon_attribute_3'),
	(4, 'クール', '同じ属性の選手が3人以上いると、チームの能力が上がる。', 50, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 100, 100, 100, 100, 4, 'icon_attribute_4'),
	(5, 'ラブリー', '同じ属性の選手が3人以上いると、チームの能力が上がる。', 50, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 110, 100, 100, 100, 5, 'icon_attribute_5');

-- ハーモニー 1..10 (そろうと発動する選手の組み合わせ)
INSERT INTO m_harmony (harmony_id, name, effect, trigger_percentage, top_group, middle_group, last_group, growth_speed, rot_rate, luck_point, meet, power, run, throw, defensive, speed, control, stamina, slider, curve, fork, sinker, shoot, display_priority, picture_path) VALUES
	(1, 'コンビ01', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 2, 'icon_harmony_01'),
	(2, 'コンビ02', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 3, 'icon_harmony_02'),
	(3, 'コンビ03', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 4, 'icon_harmony_03'),
	(4, 'コンビ04', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 100, 100, 100, 100, 5, 'icon_harmony_04'),
	(5, 'コンビ05', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 100, 100, 100, 1, 'icon_harmony_05'),
	(6, 'コンビ06', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 100, 100, 2, 'icon_harmony_06'),
	(7, 'コンビ07', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 100, 3, 'icon_harmony_07'),
	(8, 'コンビ08', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 100, 4, 'icon_harmony_08'),
	(9, 'コンビ09', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 100, 5, 'icon_harmony_09'),
	(10, 'コンビ10', 'そろって出場すると、息の合ったプレーで能力が上がる。', 60, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 110, 100, 100, 100, 1, 'icon_harmony_10');

-- ハーモニーの選手: harmony_id の順 (最後の行が最大の harmony_id)
INSERT INTO m_harmony2 (harmony2_id, harmony_id, member_id) VALUES
	(1, 1, 1),
	(2, 1, 101),
	(3, 2, 2),
	(4, 2, 102),
	(5, 2, 202),
	(6, 3, 3),
	(7, 3, 103),
	(8, 4, 4),
	(9, 4, 104),
	(10, 4, 204),
	(11, 5, 5),
	(12, 5, 105),
	(13, 6, 6),
	(14, 6, 106),
	(15, 6, 206),
	(16, 7, 7),
	(17, 7, 107),
	(18, 8, 8),
	(19, 8, 108),
	(20, 8, 208),
	(21, 9, 9),
	(22, 9, 109),
	(23, 10, 10),
	(24, 10, 110),
	(25, 10, 210);

-- コーチ: 36 人, serial_id 1..36, skill_id = serial_id. 1 人目は最初から在籍 (unlock_turn 0), ほかは 7 ターンごとに解放.
WITH RECURSIVE s(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM s WHERE n < 36)
INSERT INTO m_coach (serial_id, name, name2, skill_id, unlock_turn, price, picture_id, personality)
SELECT n, printf('コーチ%02d', n), printf('コーチ%02d', n), n, (n - 1) * 7, 1 + (n - 1) % 10, printf('coach_%02d', n),
	CASE n % 4 WHEN 0 THEN '厳しいけれど面倒見のいい指導者。' WHEN 1 THEN '理論派で、データを大切にする。' WHEN 2 THEN '明るい声でチームを盛り上げる。' ELSE '基本を何より大事にする職人肌。' END
FROM s;

-- コーチのスキル: 36 行. 能力倍率は % (100 が変化なし), rot_rate と luck_point も 100 が標準.
WITH RECURSIVE s(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM s WHERE n < 36)
INSERT INTO m_coach_skill (skill_id, name, trigger_percentage, top_group, middle_group, last_group, growth_speed, rot_rate, luck_point, meet, power, run, throw, defensive, speed, control, stamina, slider, curve, fork, sinker, shoot, comment)
SELECT n, printf('指導術%02d', n), 20 + (n % 5) * 10, 100, 100, 100, 100 + (n % 3) * 10, 100 - (n % 5) * 5, 100 + (n % 4) * 5,
	100 + CASE WHEN n % 13 = 0 THEN 15 WHEN (n + 5) % 13 = 0 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 1 THEN 15 WHEN (n + 5) % 13 = 1 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 2 THEN 15 WHEN (n + 5) % 13 = 2 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 3 THEN 15 WHEN (n + 5) % 13 = 3 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 4 THEN 15 WHEN (n + 5) % 13 = 4 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 5 THEN 15 WHEN (n + 5) % 13 = 5 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 6 THEN 15 WHEN (n + 5) % 13 = 6 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 7 THEN 15 WHEN (n + 5) % 13 = 7 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 8 THEN 15 WHEN (n + 5) % 13 = 8 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 9 THEN 15 WHEN (n + 5) % 13 = 9 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 10 THEN 15 WHEN (n + 5) % 13 = 10 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 11 THEN 15 WHEN (n + 5) % 13 = 11 THEN 10 ELSE 0 END,
	100 + CASE WHEN n % 13 = 12 THEN 15 WHEN (n + 5) % 13 = 12 THEN 10 ELSE 0 END,
	printf('コーチ%02dの指導で、選手の力が引き出される。', n)
FROM s;

-- マネージャー: コーチと同じ並び (36 人, skill_id = serial_id, 7 ターンごとに解放), 名前だけ変える.
INSERT INTO m_manager SELECT * FROM m_coach;
UPDATE m_manager SET name = printf('マネージャー%02d', serial_id), name2 = printf('マネージャー%02d', serial_id), picture_id = printf('manager_%02d', serial_id);

-- マネージャーのスキル: コーチのスキルと同じ値, 名前と説明だけ変える.
INSERT INTO m_manager_skill SELECT * FROM m_coach_skill;
UPDATE m_manager_skill SET name = printf('采配術%02d', skill_id), comment = printf('マネージャー%02dの指導で、選手の力が引き出される。', skill_id);

-- 試合イベントの対戦校: enemy_team_id 1..56 (= 試合イベントの enemy_team_id), team_id = m_enemy.team_id.
-- point1..4 は 大勝 / 勝ち / 負け / 大敗 のポイント.
WITH RECURSIVE tt(t) AS (SELECT 1 UNION ALL SELECT t + 1 FROM tt WHERE t < 56)
INSERT INTO m_enemy_team_detail (enemy_team_id, team_id, name, scoreboard_name, point1, point2, point3, point4, comment_win1, comment_win2, comment_lose1, comment_lose2)
SELECT t, t, printf('対戦校%02d', t), printf('対%02d', t), 50 + 5 * t, 30 + 3 * t, 10 + t, 5 + t / 2,
	'「今日はうちの勝ちだ。」', '「まだまだ練習が足りないな。」', '「次は負けないからな！」', '「完敗だ。強くなったな。」'
FROM tt;

-- CPU 戦のチーム: 9 チーム, team_id 101..109 (レベル 1..9)
WITH RECURSIVE tt(t) AS (SELECT 1 UNION ALL SELECT t + 1 FROM tt WHERE t < 9)
INSERT INTO m_cpu_team_detail (team_id, name, scoreboard_name, comment, comment_win1, comment_win2, comment_lose1, comment_lose2, leader_picture_path)
SELECT 100 + t, printf('練習試合校%d', t), printf('練%d', t), printf('レベル%dのチームだ。「胸を借りるつもりでいくぞ！」', t),
	'「今日はうちの勝ちだ。」', '「まだまだだな。」', '「次は負けないからな！」', '「完敗だ。また頼む。」', printf('enemy_leader_c%02d', t)
FROM tt;

-- 対戦相手: チームごとに 17 人 (打順 1..9 野手 (9 番がエース, position 0), 10..12 投手, 13..17 控え (position 10)).
-- 試合イベントの対戦校 team_id 1..56 と CPU 戦のチーム 101..109. serial_id = (チーム番号 - 1) * 17 + 打順 (1..1105).
-- sb は強さの基準値: 対戦校は 26..69 (後の試合ほど強い), CPU 戦はレベル 1..9 で 41..89.
WITH RECURSIVE tt(t) AS (SELECT 1 UNION ALL SELECT t + 1 FROM tt WHERE t < 65),
oo(o) AS (SELECT 1 UNION ALL SELECT o + 1 FROM oo WHERE o < 17),
a AS (
	SELECT t, o,
		CASE WHEN t <= 56 THEN t ELSE t + 44 END AS team_id,
		CASE WHEN t <= 56 THEN 25 + (t * 4) / 5 ELSE 35 + (t - 56) * 6 END AS sb,
		CASE WHEN o = 1 THEN 7 WHEN o = 2 THEN 2 WHEN o = 3 THEN 5 WHEN o = 4 THEN 1 WHEN o = 5 THEN 3
			WHEN o = 6 THEN 8 WHEN o = 7 THEN 6 WHEN o = 8 THEN 4 WHEN o <= 12 THEN 0 ELSE 10 END AS position,
		CASE WHEN o BETWEEN 9 AND 12 THEN 1 ELSE 0 END AS p
	FROM tt, oo
)
INSERT INTO m_enemy (serial_id, team_id, batting_order, position, grade, name, name2, dominant_arm, pitcher, catcher, first, second, third, short, outfielder, top_group, middle_group, last_group, meet, power, run, throw, defensive, speed, control, stamina, slider, curve, fork, sinker, shoot, skill_list, picture_id, personality)
SELECT
	(t - 1) * 17 + o,
	team_id,
	o,
	position,
	1 + o % 3,
	printf('相手選手%04d', (t - 1) * 17 + o),
	'相手選手',
	CASE WHEN o % 4 = 0 THEN 2 ELSE 1 END,
	CASE WHEN p = 1 THEN 70 + sb / 5 ELSE 15 END,
	CASE WHEN position = 4 THEN 70 + sb / 5 WHEN position = 10 THEN 50 ELSE 30 END,
	CASE WHEN position = 1 THEN 70 + sb / 5 WHEN position = 10 THEN 50 ELSE 30 END,
	CASE WHEN position = 2 THEN 70 + sb / 5 WHEN position = 10 THEN 50 ELSE 30 END,
	CASE WHEN position = 3 THEN 70 + sb / 5 WHEN position = 10 THEN 50 ELSE 30 END,
	CASE WHEN position = 5 THEN 70 + sb / 5 WHEN position = 10 THEN 50 ELSE 30 END,
	CASE WHEN position IN (6, 7, 8) THEN 70 + sb / 5 WHEN position = 10 THEN 50 ELSE 30 END,
	60 + (o * 7) % 30,
	60 + (o * 11) % 30,
	60 + (o * 13) % 30,
	CASE WHEN p = 1 THEN sb / 2 ELSE sb END + ((o * 3 + 0) % 7) - 3,
	CASE WHEN p = 1 THEN sb / 2 ELSE sb END + ((o * 3 + 1) % 7) - 3,
	CASE WHEN p = 1 THEN sb / 2 ELSE sb END + ((o * 3 + 2) % 7) - 3,
	CASE WHEN p = 1 THEN sb / 2 ELSE sb END + ((o * 3 + 3) % 7) - 3,
	CASE WHEN p = 1 THEN sb / 2 ELSE sb END + ((o * 3 + 4) % 7) - 3,
	CASE WHEN p = 1 THEN min(110 + sb / 2 + o % 5, 160) ELSE 90 END,
	CASE WHEN p = 1 THEN sb + ((o * 3 + 6) % 7) - 3 ELSE 10 END,
	CASE WHEN p = 1 THEN sb + ((o * 3 + 7) % 7) - 3 ELSE 10 END,
	CASE WHEN p = 1 THEN sb + ((o * 3 + 8) % 7) - 3 ELSE 10 END,
	CASE WHEN p = 1 THEN sb + ((o * 3 + 9) % 7) - 3 ELSE 10 END,
	CASE WHEN p = 1 THEN sb + ((o * 3 + 10) % 7) - 3 ELSE 10 END,
	CASE WHEN p = 1 THEN sb + ((o * 3 + 11) % 7) - 3 ELSE 10 END,
	CASE WHEN p = 1 THEN sb + ((o * 3 + 12) % 7) - 3 ELSE 10 END,
	NULL,
	printf('enemy_%02d', 1 + ((t - 1) * 17 + o - 1) % 20),
	'対戦校の選手。'
FROM a ORDER BY t, o;

-- イベント: 0 ターン (オープニング), 到着時 (condition 4: 47, 112, 158, 223), 試合後 (condition 3 勝ち / 2 負け:
-- 決勝 45, 111, 156, 222, 267 と 3 年目の敗退 237..265), ドラフト 276, エンディング 277. enemy_team_id は NULL にしない.
INSERT INTO m_event (serial_id, happen_turn, event_id, condition, judge_turn, match_attribute, enemy_team_id, event_name, message, picture_id) VALUES
	(1, 0, 1, 0, NULL, NULL, 0, 'オープニング', 'ようこそ、野球部へ！ 今日からきみがこのチームの監督だ。', NULL),
	(2, 0, 1, 0, NULL, NULL, 0, 'オープニング', '部員はまだ少ないけれど、やる気だけは十分そろっている。', NULL),
	(3, 0, 1, 0, NULL, NULL, 0, 'オープニング', '練習で選手を育てて、大会を勝ち抜いて、3年後の夏の頂点を目指そう。', NULL),
	(4, 0, 1, 0, NULL, NULL, 0, 'オープニング', 'まずは最初のメンバーを決めよう！', NULL),
	(10, 47, 2, 4, NULL, NULL, 0, '卒団', '夏の大会が終わり、3年生が引退の日を迎えた。', NULL),
	(11, 47, 2, 4, NULL, NULL, 0, '卒団', '先輩たちの思いを受けついで、新しいチームで頑張ろう！', NULL),
	(12, 112, 2, 4, NULL, NULL, 0, '新年度', '4月。新しい年度が始まった。', NULL),
	(13, 112, 2, 4, NULL, NULL, 0, '新年度', '新入部員がやってきた！ みんなで歓迎しよう。', NULL),
	(14, 158, 2, 4, NULL, NULL, 0, '卒団', '夏の大会が終わり、3年生が引退の日を迎えた。', NULL),
	(15, 158, 2, 4, NULL, NULL, 0, '卒団', 'いよいよ自分たちの代だ。気を引きしめていこう！', NULL),
	(16, 223, 2, 4, NULL, NULL, 0, '新年度', '4月。最後の1年が始まった。', NULL),
	(17, 223, 2, 4, NULL, NULL, 0, '新年度', '新入部員がやってきた！ 最後の夏へ向けて走り出そう。', NULL),
	(20, 45, 3, 3, NULL, NULL, 0, '夏の大会', '夏の大会で優勝した！ みんなで喜びを分かち合った。', NULL),
	(21, 45, 3, 2, NULL, NULL, 0, '夏の大会', '夏の大会は決勝で敗れた。この悔しさを次につなげよう。', NULL),
	(22, 111, 3, 3, NULL, NULL, 0, '春の大会', '春の大会で優勝した！ 自信がついてきたぞ。', NULL),
	(23, 111, 3, 2, NULL, NULL, 0, '春の大会', '春の大会は決勝で敗れた。あと一歩だった。', NULL),
	(24, 156, 3, 3, NULL, NULL, 0, '夏の大会', '夏の大会で優勝した！ 大きな一歩だ。', NULL),
	(25, 156, 3, 2, NULL, NULL, 0, '夏の大会', '夏の大会は決勝で敗れた。来年こそは！', NULL),
	(26, 222, 3, 3, NULL, NULL, 0, '春の大会', '春の大会で優勝した！ 最後の夏へ弾みがついた。', NULL),
	(27, 222, 3, 2, NULL, NULL, 0, '春の大会', '春の大会は決勝で敗れた。夏に向けて鍛え直そう。', NULL),
	(28, 267, 3, 3, NULL, NULL, 0, '最後の夏', '最後の夏、ついに頂点に立った！ 最高の仲間たちだ。', NULL),
	(29, 267, 3, 2, NULL, NULL, 0, '最後の夏', '最後の夏が終わった。みんな、本当によく頑張った。', NULL),
	(30, 237, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(31, 240, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(32, 243, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(33, 245, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(34, 247, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(35, 258, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(36, 261, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(37, 263, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(38, 265, 4, 2, NULL, NULL, 0, '敗退', '最後の大会で敗れてしまった。3年生の夏が終わった。', NULL),
	(901, 276, 5, 0, NULL, NULL, 0, 'ドラフト会議', '秋。ドラフト会議の日がやってきた。', NULL),
	(902, 276, 5, 0, NULL, NULL, 0, 'ドラフト会議', '部員たちはテレビの前で、息をのんで見守っている。', NULL),
	(903, 276, 5, 0, NULL, NULL, 0, 'ドラフト会議', '{0}が{1}位で指名された！', NULL),
	(904, 276, 5, 0, NULL, NULL, 0, 'ドラフト会議', '{0}「ここまで来られたのは、みんなのおかげです。」', NULL),
	(951, 277, 6, 0, NULL, NULL, 0, 'エンディング', '卒業の日がやってきた。3年間、本当にお疲れさま。', NULL),
	(952, 277, 6, 0, NULL, NULL, 0, 'エンディング', '最終スコアは{0}点、評価は{1}だった。', NULL),
	(953, 277, 6, 0, NULL, NULL, 0, 'エンディング', 'ボーナスとして{2}ポイント、ちゅうせん券{3}枚、{4}の練習レベル+{5}を獲得しました。', NULL),
	(954, 277, 6, 0, NULL, NULL, 0, 'エンディング', '次の3年間も、新しい仲間と一緒に頂点を目指そう！', NULL);

-- 試合イベント: GameData.MatchTurnList の 56 ターンに 1 行ずつ (condition 0). enemy_team_id = m_enemy_team_detail の番号,
-- message は相手のひとこと, picture_id は相手の画像 (NULL にしない), match_attribute 1 地方大会 / 2 全国大会 / 3 春の決勝 / 4 夏の決勝.
WITH mt(idx, turn, attr) AS (VALUES
		(1, 15, 1),
		(2, 18, 1),
		(3, 21, 1),
		(4, 23, 1),
		(5, 25, 1),
		(6, 36, 2),
		(7, 39, 2),
		(8, 41, 2),
		(9, 43, 2),
		(10, 45, 4),
		(11, 49, 1),
		(12, 53, 1),
		(13, 56, 1),
		(14, 59, 1),
		(15, 62, 1),
		(16, 65, 1),
		(17, 66, 1),
		(18, 67, 1),
		(19, 101, 2),
		(20, 104, 2),
		(21, 107, 2),
		(22, 109, 2),
		(23, 111, 3),
		(24, 126, 1),
		(25, 129, 1),
		(26, 132, 1),
		(27, 134, 1),
		(28, 136, 1),
		(29, 147, 2),
		(30, 150, 2),
		(31, 152, 2),
		(32, 154, 2),
		(33, 156, 4),
		(34, 160, 1),
		(35, 164, 1),
		(36, 167, 1),
		(37, 170, 1),
		(38, 173, 1),
		(39, 176, 1),
		(40, 177, 1),
		(41, 178, 1),
		(42, 212, 2),
		(43, 215, 2),
		(44, 218, 2),
		(45, 220, 2),
		(46, 222, 3),
		(47, 237, 1),
		(48, 240, 1),
		(49, 243, 1),
		(50, 245, 1),
		(51, 247, 1),
		(52, 258, 2),
		(53, 261, 2),
		(54, 263, 2),
		(55, 265, 2),
		(56, 267, 4))
INSERT INTO m_event (serial_id, happen_turn, event_id, condition, judge_turn, match_attribute, enemy_team_id, event_name, message, picture_id)
SELECT 100 + idx, turn, 100 + idx, 0, NULL, attr, idx, '試合',
	printf('対戦校%02d「%s」', idx, CASE idx % 3 WHEN 0 THEN '今日の試合、負けるつもりはないぞ！' WHEN 1 THEN 'よろしくお願いします。全力でいきます！' ELSE 'そっちの実力、見せてもらおうか。' END),
	printf('enemy_leader_%02d', idx)
FROM mt ORDER BY idx;

-- イベントカレンダー: 1 ターン 1 行 (turn 1..276), くさりの起きやすさ (rot_rate) はすべて 10.
WITH RECURSIVE s(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM s WHERE n < 276)
INSERT INTO m_event_calendar (turn, rot_rate) SELECT n, 10.0 FROM s;

-- ランダムイベント: group 1 (良い) と group 2 (悪い) 各 5 行, happen_percentage は各グループ合計 1000 (千分率)
INSERT INTO m_random_event (serial_id, group_id, happen_percentage, name, point, meet, power, run, throw, defensive, speed, control, stamina, slider, curve, fork, sinker, shoot, fresh, comment) VALUES
	(1, 1, 300, '自主練習', 20, 1.0, 1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}が朝早くからバットを振っている。' || char(10) || char(10) || 'その成果が出てきたようだ！'),
	(2, 1, 250, '走り込み', 20, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}が黙々と走り込みを続けている。' || char(10) || char(10) || '体力がついてきたようだ！'),
	(3, 1, 200, 'キャッチボール', 30, 0.0, 0.0, 0.0, 1.0, 1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}が仲間とキャッチボールをしている。' || char(10) || char(10) || '動きがよくなってきた！'),
	(4, 1, 150, '投げ込み', 30, 0.0, 0.0, 0.0, 0.0, 0.0, 1.0, 1.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}がブルペンで投げ込みをしている。' || char(10) || char(10) || 'いい球が来るようになった！'),
	(5, 1, 100, 'ひらめき', 50, 2.0, 2.0, 0.0, 0.0, 0.0, 0.0, 2.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}が何かをつかんだようだ。' || char(10) || char(10) || '大きく成長した！'),
	(6, 2, 300, '寝坊', 5, 0.0, 0.0, -1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}が寝坊して練習に遅れてきた。' || char(10) || char(10) || '少し調子を落としたようだ。'),
	(7, 2, 250, 'かぜ', 0, 0.0, -1.0, 0.0, 0.0, 0.0, 0.0, 0.0, -1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}がかぜをひいてしまった。' || char(10) || char(10) || '体調がいまひとつのようだ。'),
	(8, 2, 200, 'スランプ', 0, -1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}がスランプに悩んでいる。' || char(10) || char(10) || 'バットが思うように振れない。'),
	(9, 2, 150, '軽いけが', 0, 0.0, 0.0, 0.0, -1.0, -1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}が練習中に軽いけがをしてしまった。' || char(10) || char(10) || '無理は禁物だ。'),
	(10, 2, 100, '考えすぎ', 10, 0.0, 0.0, 0.0, 0.0, 0.0, -1.0, -1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0, '{0}が考えすぎて動きがかたい。' || char(10) || char(10) || '気分転換が必要だ。');

-- 1 イニングの得点表: damage の小さい順, score_0..score_9 の合計は各行 100
INSERT INTO m_match_score (serial_id, damage, score_0, score_1, score_2, score_3, score_4, score_5, score_6, score_7, score_8, score_9) VALUES
	(1, 0.6, 90, 8, 2, 0, 0, 0, 0, 0, 0, 0),
	(2, 0.8, 80, 14, 4, 2, 0, 0, 0, 0, 0, 0),
	(3, 1.0, 70, 18, 7, 3, 2, 0, 0, 0, 0, 0),
	(4, 1.2, 60, 20, 10, 5, 3, 2, 0, 0, 0, 0),
	(5, 1.5, 50, 22, 12, 7, 4, 3, 2, 0, 0, 0),
	(6, 2.0, 40, 22, 14, 9, 6, 4, 3, 2, 0, 0),
	(7, 1000000000.0, 30, 20, 15, 12, 8, 6, 4, 3, 1, 1);

-- 試合結果の見出し: result 1 勝ち / 0 負けと引き分け, point = 負けた側の得点の区分 0..4, 点差 5 以上の行を先に, 点差 0 の行を後に
INSERT INTO m_match_result (result_id, result, point_difference, point, comment_0, comment_1, comment_2, comment_3, comment_4, enemy_team_comment_id) VALUES
	(1, 1, 5, 0, '打線爆発で圧勝！', '投打がかみ合い大勝！', '相手を寄せつけず快勝！', '怒涛の攻撃で圧勝！', '力の差を見せつけた！', 4),
	(2, 1, 0, 0, '接戦を制した！', '粘り勝ち！', '最後まで集中して勝利！', 'みんなでつかんだ白星！', '勝利の校歌が響いた！', 3),
	(3, 1, 5, 1, '打線爆発で圧勝！', '投打がかみ合い大勝！', '相手を寄せつけず快勝！', '怒涛の攻撃で圧勝！', '力の差を見せつけた！', 4),
	(4, 1, 0, 1, '接戦を制した！', '粘り勝ち！', '最後まで集中して勝利！', 'みんなでつかんだ白星！', '勝利の校歌が響いた！', 3),
	(5, 1, 5, 2, '打線爆発で圧勝！', '投打がかみ合い大勝！', '相手を寄せつけず快勝！', '怒涛の攻撃で圧勝！', '力の差を見せつけた！', 4),
	(6, 1, 0, 2, '接戦を制した！', '粘り勝ち！', '最後まで集中して勝利！', 'みんなでつかんだ白星！', '勝利の校歌が響いた！', 3),
	(7, 1, 5, 3, '打線爆発で圧勝！', '投打がかみ合い大勝！', '相手を寄せつけず快勝！', '怒涛の攻撃で圧勝！', '力の差を見せつけた！', 4),
	(8, 1, 0, 3, '接戦を制した！', '粘り勝ち！', '最後まで集中して勝利！', 'みんなでつかんだ白星！', '勝利の校歌が響いた！', 3),
	(9, 1, 5, 4, '打線爆発で圧勝！', '投打がかみ合い大勝！', '相手を寄せつけず快勝！', '怒涛の攻撃で圧勝！', '力の差を見せつけた！', 4),
	(10, 1, 0, 4, '接戦を制した！', '粘り勝ち！', '最後まで集中して勝利！', 'みんなでつかんだ白星！', '勝利の校歌が響いた！', 3),
	(11, 0, 5, 0, '完敗… 力の差を痛感', '打線沈黙、大敗…', '相手の勢いに押された…', '課題の残る大敗', '悔しい大敗、次こそ', 2),
	(12, 0, 0, 0, 'あと一歩及ばず…', '惜敗、悔し涙', '接戦を落とす…', '粘るも届かず', '紙一重の勝負', 1),
	(13, 0, 5, 1, '完敗… 力の差を痛感', '打線沈黙、大敗…', '相手の勢いに押された…', '課題の残る大敗', '悔しい大敗、次こそ', 2),
	(14, 0, 0, 1, 'あと一歩及ばず…', '惜敗、悔し涙', '接戦を落とす…', '粘るも届かず', '紙一重の勝負', 1),
	(15, 0, 5, 2, '完敗… 力の差を痛感', '打線沈黙、大敗…', '相手の勢いに押された…', '課題の残る大敗', '悔しい大敗、次こそ', 2),
	(16, 0, 0, 2, 'あと一歩及ばず…', '惜敗、悔し涙', '接戦を落とす…', '粘るも届かず', '紙一重の勝負', 1),
	(17, 0, 5, 3, '完敗… 力の差を痛感', '打線沈黙、大敗…', '相手の勢いに押された…', '課題の残る大敗', '悔しい大敗、次こそ', 2),
	(18, 0, 0, 3, 'あと一歩及ばず…', '惜敗、悔し涙', '接戦を落とす…', '粘るも届かず', '紙一重の勝負', 1),
	(19, 0, 5, 4, '完敗… 力の差を痛感', '打線沈黙、大敗…', '相手の勢いに押された…', '課題の残る大敗', '悔しい大敗、次こそ', 2),
	(20, 0, 0, 4, 'あと一歩及ばず…', '惜敗、悔し涙', '接戦を落とす…', '粘るも届かず', '紙一重の勝負', 1);

-- 限界突破に必要なポイント: 13 行 (ミート, パワー, 走力, 肩力, 守備力, 球速, コントロール, スタミナ, スライダー, カーブ, フォーク, シンカー, シュート)
INSERT INTO m_limit_break_point (serial_id, first, second, third, fourth) VALUES
	(1, 100, 200, 400, 800),
	(2, 100, 200, 400, 800),
	(3, 100, 200, 400, 800),
	(4, 100, 200, 400, 800),
	(5, 100, 200, 400, 800),
	(6, 120, 240, 480, 960),
	(7, 120, 240, 480, 960),
	(8, 120, 240, 480, 960),
	(9, 120, 240, 480, 960),
	(10, 120, 240, 480, 960),
	(11, 120, 240, 480, 960),
	(12, 120, 240, 480, 960),
	(13, 120, 240, 480, 960);

-- 守備適性を上げるのに必要なポイント: 7 行 (投手, 捕手, 一塁, 二塁, 三塁, 遊撃, 外野)
INSERT INTO m_defense_levelup_point (serial_id, f, e, d, c, b, a, s) VALUES
	(1, 50, 80, 120, 180, 240, 300, 450),
	(2, 30, 50, 80, 120, 160, 200, 300),
	(3, 30, 50, 80, 120, 160, 200, 300),
	(4, 30, 50, 80, 120, 160, 200, 300),
	(5, 30, 50, 80, 120, 160, 200, 300),
	(6, 30, 50, 80, 120, 160, 200, 300),
	(7, 30, 50, 80, 120, 160, 200, 300);

-- 練習: training_id 1..6 (打撃, 守備, 走りこみ, 座学, 遠投, ピッチング) x training_level 1..20 = 120 行, serial_id = (id - 1) * 20 + level.
-- 能力の上がり幅 (REAL) と度合い (INTEGER, 上がる確率 %) は、その練習が鍛える 3 つの能力だけ 0 以外 (練習画面は上がった数 0..3 で失敗..超大成功).
WITH RECURSIVE tt(t) AS (SELECT 1 UNION ALL SELECT t + 1 FROM tt WHERE t < 6),
ll(l) AS (SELECT 1 UNION ALL SELECT l + 1 FROM ll WHERE l < 20)
INSERT INTO m_training (serial_id, training_id, name, training_level, meet, power, run, throw, defence, speed, controll, stamina, breaking_ball, meet_degree, power_degree, run_degree, throw_degree, defence_degree, speed_degree, controll_degree, stamina_degree, breaking_ball_degree)
SELECT (t - 1) * 20 + l, t,
	CASE t WHEN 1 THEN '打撃' WHEN 2 THEN '守備' WHEN 3 THEN '走りこみ' WHEN 4 THEN '座学' WHEN 5 THEN '遠投' WHEN 6 THEN 'ピッチング' END,
	l,
	CASE WHEN t IN (1, 4) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (1, 3) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (1, 2, 3) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (2, 5) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (2, 4) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (5, 6) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (4, 6) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (3, 5) THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t = 6 THEN ROUND(0.5 + 0.05 * l, 2) ELSE 0 END,
	CASE WHEN t IN (1, 4) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t IN (1, 3) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t IN (1, 2, 3) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t IN (2, 5) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t IN (2, 4) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t IN (5, 6) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t IN (4, 6) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t IN (3, 5) THEN 50 + 2 * l ELSE 0 END,
	CASE WHEN t = 6 THEN 50 + 2 * l ELSE 0 END
FROM tt, ll ORDER BY t, l;

-- 部室のアイテム: popup_rate の合計 1.0, popup_interval は分 (0 = いつでも出る)
INSERT INTO m_clubroom_item (item_id, sprite_name, width, height, se_name, popup_rate, popup_interval, alive_time, point, freshness, facility) VALUES
	(1, 'item_ball', 80, 80, 'se_item_get', 0.5, 0, 3.0, 10, 0, 0),
	(2, 'item_bat', 60, 160, 'se_item_get', 0.25, 0, 2.5, 30, 0, 0),
	(3, 'item_drink', 70, 100, 'se_item_get', 0.125, 0, 2.0, 0, 1, 0),
	(4, 'item_trophy', 100, 100, 'se_item_get', 0.125, 10, 1.5, 0, 0, 1);

-- 称号: 16 行 (TitleEntity.CollectionName の順)
INSERT INTO m_title (serial_id, name, comment) VALUES
	(1, '図鑑コレクター', '選手図鑑を50%集めた。'),
	(2, '図鑑マスター', '選手図鑑を80%集めた。'),
	(3, '図鑑コンプリート', '選手図鑑をすべて集めた。'),
	(4, 'チーム力B', '最終チーム力がBに届いた。'),
	(5, 'チーム力A', '最終チーム力がAに届いた。'),
	(6, 'チーム力S', '最終チーム力がSに届いた。'),
	(7, '広報担当', '結果をみんなにシェアした。'),
	(8, 'ドラフト1位', '教え子がドラフト1位で指名された。'),
	(9, '1年目の夏', '1年目の夏の大会で優勝した。'),
	(10, '2年目の夏', '2年目の夏の大会で優勝した。'),
	(11, '3年目の夏', '3年目の夏の大会で優勝した。'),
	(12, '1年目の春', '1年目の春の大会で優勝した。'),
	(13, '2年目の春', '2年目の春の大会で優勝した。'),
	(14, '春夏連覇', '春と夏の大会を続けて優勝した。'),
	(15, '2連覇', '同じ大会で2年続けて優勝した。'),
	(16, '3連覇', '夏の大会で3年続けて優勝した。');

-- Tips
INSERT INTO m_tips (tips_id, title, comment, unlock_round) VALUES
	(1, '練習について', '練習をすると選手の能力が上がります。鮮度がなくなると練習できません。', 0),
	(2, '試合について', '試合の前にオーダーを確認しよう。相手チームの戦力も見られます。', 0),
	(3, 'スカウトについて', 'ポイントを使って新しい選手やコーチを迎えられます。', 0),
	(4, 'くさりについて', 'くさりかけの選手は、休ませないとくさってしまいます。', 0),
	(5, '限界突破について', '能力が上限に届いたら、ポイントで限界突破できます。', 0),
	(6, '2周目について', '2周目からは最大鮮度が増えて、より多く練習できます。', 1);

-- チュートリアル: group 1..9 を 2 ページずつ, turn のメイン画面で表示
INSERT INTO m_tutorial (tutorial_id, group_id, title, picture_path, turn) VALUES
	(1, 1, 'はじめに', 'tutorial_1_1', 1),
	(2, 1, 'はじめに', 'tutorial_1_2', 1),
	(3, 2, '練習', 'tutorial_2_1', 2),
	(4, 2, '練習', 'tutorial_2_2', 2),
	(5, 3, 'イベント', 'tutorial_3_1', 3),
	(6, 3, 'イベント', 'tutorial_3_2', 3),
	(7, 4, 'スカウト', 'tutorial_4_1', 5),
	(8, 4, 'スカウト', 'tutorial_4_2', 5),
	(9, 5, 'コーチと監督', 'tutorial_5_1', 8),
	(10, 5, 'コーチと監督', 'tutorial_5_2', 8),
	(11, 6, '限界突破', 'tutorial_6_1', 12),
	(12, 6, '限界突破', 'tutorial_6_2', 12),
	(13, 7, '試合', 'tutorial_7_1', 15),
	(14, 7, '試合', 'tutorial_7_2', 15),
	(15, 8, '部室', 'tutorial_8_1', 20),
	(16, 8, '部室', 'tutorial_8_2', 20),
	(17, 9, 'くさり', 'tutorial_9_1', 30),
	(18, 9, 'くさり', 'tutorial_9_2', 30);

COMMIT;
