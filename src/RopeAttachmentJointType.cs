/// <summary>
/// Two values, Fixed and Hinge, naming how a rope attachment joins.
/// </summary>
public enum RopeAttachmentJointType {
	Fixed,
	Hinge
}
