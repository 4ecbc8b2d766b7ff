/*
 * Lists the sixteen parameter inputs as an enum with explicit values 0 to 15, so each member can
 * serve directly as an index.
 */
namespace siemens.payback
{
  using siemens.payback.app;

  /// <summary>
  /// ParameterInput denotes all possible Parameter Inputs, to be used as indices.
  /// </summary>
  internal enum ParameterInput
  {
    /// <summary>
    /// The values run from zero without gaps, so inserting a member in the middle would shift every
    /// later index.
    /// </summary>
    TypeFanOrPump            = 0,
    FanOrPumpPosition        = 1,
    Drive                    = 2,
    DaysPerYear              = 3,
    MotorPower               = 4,
    PowerKindIndex           = 5,
    UseStandardValues        = 6,
    TicInitialPurchase       = 7,
    TicInstallation          = 8,
    TicDownTime              = 9,
    TicLabourCost            = 10,
    UtilityRate              = 11,
    EstimateReducedMaintenance = 12,
    EstimateReducedMotorStress = 13,
    HoursPerDay                = 14,
    HoursPerDayLocked          = 15
  }
}
