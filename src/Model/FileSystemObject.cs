namespace cyneVex.Tools.SlideShow.Model
{
	/// <summary>
	/// Base for a selected file or folder, and for the files of the play list: the path it stands for.
	/// </summary>
	public class FileSystemObject : BaseModel
	{
		public string Path { get; set; }
	}
}
