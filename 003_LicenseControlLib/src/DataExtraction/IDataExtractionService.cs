/*
 * Contract for a service that returns fiscal identifiers as a list of strings.
 */
using System.Collections.Generic;

namespace LicenseControlLib.DataExtraction
{
	public interface IDataExtractionService
	{
		List<string> GetFiscalIds();
	}
}
