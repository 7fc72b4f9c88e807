namespace C1.Web.Dalveno.Juice.Base
{
	/// <summary>
	/// Marks a settings class whose [WidgetOption] members are serialized as a nested object.
	/// </summary>
	public interface IJsonSerializable
	{
	}
}
