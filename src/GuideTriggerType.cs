/// <summary>
/// What starts a guide; the value is the first part of a guide key ("type_group,task").
/// Level guides use the fixed prefix 9 (DataManager.GetGuideKey(int)).
/// </summary>
public enum GuideTriggerType
{
    Task = 1,
    OpenWindow = 2,
}
