/*
 * Step actions numbered 0 to 3; getItem is 3 here but 1 in TaskStatus.
 */
using UnityEngine;

public enum StepAction
{
	enter,
	execute,
	exit,
	getItem,
}
