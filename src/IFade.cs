/// <summary>
/// Gives implementers one read-write float property, Range, to get and set.
/// </summary>
public interface IFade {
	float Range {get;set;}
}
