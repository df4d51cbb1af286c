/// <summary>
/// Persists four on/off flags through the base class's LoadBool and SaveBool, keyed by fixed
/// strings; Load reads each with default false, Save writes them back, and Init and Assign do
/// nothing.
/// </summary>
public class GameSettings : ObscuredPrefsStorage
{
    public bool IsGoFacebook;
    public bool IsInviteFriends;
    public bool IsAttendance;
    public bool IsAutoTouch;

    public override void Init() {}

    public override void Load()
    {
        this.IsGoFacebook = LoadBool("isGoFacebook", false);
        this.IsInviteFriends = LoadBool("isInviteFriends", false);
        // The key here differs from the field name, and Save must use the same string or stored
        // values stop loading.
        this.IsAttendance = LoadBool("attendence", false);
        this.IsAutoTouch = LoadBool("autotouch", false);
    }

    public override void Save()
    {
        SaveBool("isGoFacebook", this.IsGoFacebook);
        SaveBool("isInviteFriends", this.IsInviteFriends);
        SaveBool("attendence", this.IsAttendance);
        SaveBool("autotouch", this.IsAutoTouch);
    }

    public override void Assign() {}
}
