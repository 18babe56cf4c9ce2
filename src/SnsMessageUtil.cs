/// <summary>
/// Builds share text: a fixed header, one numbered line per fielder with its name looked up by
/// SerialId, and a closing line that has a hashtag only for Twitter.
/// </summary>
public class SnsMessageUtil {
	//SNSの投稿メッセージを返す
	public static string GetSnsPostMessage( SnsUtil.SnsType snsType ) {
		//投稿する文を最初から最後まで書くためのStringBuilderを生成しています
		System.Text.StringBuilder builder = new System.Text.StringBuilder ();

		//まず投稿文を初期化しておく
		builder.Append ( "これが俺のナインだ！\n" );

				int i=0;
				foreach( MemberData data in SingletonMonoBehaviour<GameData>.Instance.FielderList ) {
						// Numbers start at 1, with no separator before the name.
						builder.Append ( ( i + 1 ).ToString () + SingletonMonoBehaviour<DbData>.Instance.getMember ( data.SerialId ).Name+"\n" );
						i++;
				}
				switch ( snsType ) {
		case SnsUtil.SnsType.Twitter:
			builder.Append ( "最強のおかずで甲子園を目指すアプリ #okazuk\n" );
			break;
		default:
			builder.Append ( "最強のおかずで甲子園を目指すアプリ\n" );
			break;
		}
				
		return builder.ToString ();
	}
}
