/*
 * Stock movement direction: In amounts are added to Count, and Out amounts are subtracted.
 */
namespace Zalvotia.Ics.MaterialManagement.Records;

public enum CpmMaterialInventoryType
{
    In = 0,
    Out = 1
}
