/// <summary>
/// Holds the title, content and head indices of one help entry, set through the three-argument
/// constructor or the properties; the parameterless constructor leaves all three at zero.
/// </summary>
public class HelpInfo {
	
	private int titleIndex;
	private int contentIndex;
	private int headIndex;
	
	public HelpInfo(){
		
	}
	
	public HelpInfo(int titleIndex, int contentIndex, int headIndex){
		this.titleIndex = titleIndex;
		this.contentIndex = contentIndex;
		this.headIndex = headIndex;
	}
	
	public int TitleIndex{
		set {
			titleIndex = value;
		}
		get {
			return titleIndex;
		}
	}
	
	public int ContentIndex{
		set {
			contentIndex = value;
		}
		get {
			return contentIndex;
		}
	}
	
	public int HeadIndex{
		set {
			headIndex = value;
		}
		get {
			return headIndex;
		}
	}
}
