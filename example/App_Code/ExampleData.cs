using System.Collections;

/// <summary>
/// Data of the example pages, selected by their ObjectDataSource controls.
/// </summary>
public class ExampleData
{
	/// <summary>
	/// Two of the placeholder images of ~/images.
	/// </summary>
	public IEnumerable Images()
	{
		return new[] { new { Url = "~/images/blank2.png", Name = "source2" }, new { Url = "~/images/blank3.png", Name = "source3" } };
	}

	/// <summary>
	/// Customers, flat.
	/// </summary>
	public IEnumerable Customers()
	{
		return new[] { new { CustomerID = "ALFKI", CompanyName = "Alfreds Futterkiste" }, new { CustomerID = "BONAP", CompanyName = "Bon app'" } };
	}
}
