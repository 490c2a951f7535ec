// Level 2: a regular race scene (also the practice track), and level 3: a master series scene.
public partial class Host
{
	public int RaceLevel () { return RunLevel(600); }
	public int MasterLevel () { return RunLevel(600); }
}
