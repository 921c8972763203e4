/*
 * Lists the CNC connection kinds, each pinned to an explicit number from 0 to 29, so stored
 * numbers keep their meaning if members are reordered.
 */
namespace QuariNia.ElementExtentions.StorageClasses.CNC.DataClasses.Connections;

public enum CncConnectionType
{
    /// <summary>
    /// Because INVALID is 0, an unset or default value reads as invalid rather than as a real
    /// connection.
    /// </summary>
    INVALID = 0,
    SBE_PEL = 1,
    SBE_PEN = 2,
    STE_PEL = 3,
    STE_PEN = 4,
    SBE_PML = 5,
    SBE_PMN = 6,
    STE_PML = 7,
    STE_PMN = 8,
    SM_PSEL = 9,
    SM_PSEN = 10,
    SM_PEEL = 11,
    SM_PEEN = 12,
    SM_SSEL = 13,
    SM_SSEN = 14,
    SM_SEEL = 15,
    SM_SEEN = 16,
    SM_PML = 17,
    SM_PMN = 18,
    SM_SML = 19,
    SM_SMN = 20,
    LOG_HCT = 21,
    LOG_HCB = 22,
    LOG_FCT = 23,
    LOG_FCB = 24,
    EESS = 25,
    EEPP = 26,
    PE_PE = 27,
    LOG_CTS = 28,
    LOG_CTE = 29,
}
