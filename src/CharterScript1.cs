/// <summary>
/// A runner that the intros and LevelStart switch on and off; while on it runs to its Target.
/// </summary>
public class CharterScript1 : enem
{
}
