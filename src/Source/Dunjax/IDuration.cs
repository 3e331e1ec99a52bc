namespace Dunjax
{
	/// <summary>
	/// A timed span started on a clock and asked about completion and remaining length.
	/// </summary>
	public interface IDuration
	{
		float Length {get; set;}
		bool Done {get;}
		bool DoneOnly {get;}
		void Start ();
		float LengthLeft {get;}
		void MakeDone ();
		bool AtStart {get;}
	}
}
