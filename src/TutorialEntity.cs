/*
 * Holds a tutorial entry's id, group id, title, picture path string and integer Turn value.
 */
using SQLite4Unity3d;

public class TutorialEntity
{
	public TutorialEntity()
	{
	}
	public int TutorialId { get; set; }

	public int GroupId { get; set; }

	public string Title { get; set; }

	public string PicturePath { get; set; }

	public int Turn { get; set; }

}
