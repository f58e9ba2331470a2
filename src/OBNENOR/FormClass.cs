/*
 * Enumerates four kinds, Card, Lookup, Document and Details, with default values zero to three.
 */
namespace OBNENOR
{
	public enum FormClass 
	{
		Card,
		Lookup,
		Document,
		Details
	};
}
