/// <summary>
/// Task states numbered 0 to 4; getItem is 1 here but 3 in StepAction.
/// </summary>
enum TaskStatus
{
	enter,
	getItem,
	doing,
	done,
	notBuySunday,
}
