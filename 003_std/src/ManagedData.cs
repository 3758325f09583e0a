/*
 * Static slots holding the plate-export field list and common options.
 */
using System.ComponentModel;
using CyreDex;

public class ManagedData
{
	public static BindingList<PlateExportField> fields;

	public static PlateExportCommonOptions comOpts = default(PlateExportCommonOptions);
}
