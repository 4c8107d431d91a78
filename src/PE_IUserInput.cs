/// <summary>
/// Player input that the screen and sensor drivers read from the race screen.
/// </summary>
public interface PE_IUserInput
{
	bool isSoftBraking { get; }
	float aspectTurn { get; }
	float senserValue { get; }
	int rankingValue { get; }
}
