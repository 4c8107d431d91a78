/// <summary>
/// Static table of help entries, read by array position. Each HelpInfo uses one of the named
/// constants 0 to 12 as its title index and a consecutive pair of numbers as its content and head
/// indices. HelpView creates one ItemQAWidget per entry. HELP_TITLE_CONTENT (13) has no entry, so
/// the table holds 13 items at indices 0 to 12.
/// </summary>
public class HelpInfoData {
	
	public const int OPERATION 				= 0;
	
	public const int HELP_TITLE_OPERATION	= 1;
	
	public const int BASIC 					= 2;
	
	public const int HELP_TITLE_BASIC		= 3;
	
	public const int REVIEW 				= 4;
	
	public const int HELP_TITLE_REVIEW		= 5;
	
	public const int NOS						= 6;
	
	public const int HELP_TITLE_NOS			= 7;
	
	public const int CAR_MODEL				= 8;
	
	public const int HELP_TITLE_CAR_MODEL	= 9;
	
	public const int HELP_TITLE_MODE		= 10;
	
	public const int HELP_TITLE_MODE_CONTENT = 11;
	
	public const int HELP_TITLE				= 12;
	                               
	public const int HELP_TITLE_CONTENT		= 13;
	
	public static readonly HelpInfo[] helpInfoArray = new HelpInfo[] { 
		new HelpInfo(OPERATION, 433, 434),
		new HelpInfo(HELP_TITLE_OPERATION, 435, 436), 
		new HelpInfo(BASIC, 437, 438),
		new HelpInfo(HELP_TITLE_BASIC, 439, 440), 
		new HelpInfo(REVIEW, 441, 442),
		new HelpInfo(HELP_TITLE_REVIEW, 443, 444), 
		new HelpInfo(NOS, 445, 446),
		new HelpInfo(HELP_TITLE_NOS, 447, 448), 
		new HelpInfo(CAR_MODEL, 449, 450),
		new HelpInfo(HELP_TITLE_CAR_MODEL, 451, 452),
		new HelpInfo(HELP_TITLE_MODE, 453, 454),
		new HelpInfo(HELP_TITLE_MODE_CONTENT, 455, 456),
		new HelpInfo(HELP_TITLE, 457, 458),
	};
}
