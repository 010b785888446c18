/*
 * Holds one card's descriptive data, limits, usage counters and two owned sub-objects, Status and
 * OptimizationSettings. The location constructor creates both sub-objects and then calls Reset,
 * which zeroes numbers, empties strings and resets both sub-objects. The copy constructor builds
 * fresh Status and OptimizationSettings from the source's, so the copy and the source do not share
 * those two objects. Reset and ResetStatesAndErrorMessages need both sub-objects set; the
 * parameterless constructor leaves them null, so they must be assigned before either call.
 */
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model;

namespace Brimerel.Xcalibur.Common.Models.GhCard
{
    public class GhCardDetails
    {
        /// <summary>
        /// Static, so one cached type name serves every instance; it is filled on the first read of
        /// Name.
        /// </summary>
        private static string _className;
        public string Name => _className ?? (_className = GetType().Name);

        public GhCardStatus Status { get; set; }

        public GhCardType CardType { get; set; }
        public string ShortDisplayName { get; set; }
        public string Model { get; set; }
        public string DisplayName { get; set; }

        public float ColumnLengthInCm { get; set; }
        public float ColumnInternalDiameterInMicroM { get; set; }
        public string SerialNo { get; set; }
        public double MaxFlowRateAllowedInMicroLpm { get; set; }
        public double MaxPressureAllowedInBar { get; set; }
        public double MaxPressureToEjectInBar { get; set; }
        public double RateOfPressureIncreaseInBarPerMin { get; set; }
        public double RateOfPressureDecreaseInBarPerMin { get; set; }
        public double MaxTemperatureAllowedInC { get; set; }

        public double MaxVoltageAllowedPositive { get; set; }
        public double MaxVoltageAllowedNegative { get; set; }
        public int MaxNoOfInjectionsRecommended { get; set; }
        public double MaxRecommendedUsageTimeInHours { get; set; }

        public GhCardOptimizationSettings OptimizationSettings { get; set; }

        public int NoOfInjectionsPerformed { get; set; }
        public double TotalTimeUsedInMins { get; set; }
        public double MaxPressureObservedInBar { get; set; }
        public double MaxTemperatureObservedInC { get; set; }

        public double MaxFlowRateObservedInMicroLPM { get; set; }

        /// <summary>
        /// Leaves Status and OptimizationSettings null, for callers that assign properties
        /// afterwards.
        /// </summary>
        public GhCardDetails()
        {
        }

        public GhCardDetails(string location)
        {
            Status = new GhCardStatus(location);
            OptimizationSettings = new GhCardOptimizationSettings();
            // Must run after both sub-objects exist, because Reset calls into them; a new card
            // therefore starts with empty strings and zero values.
            Reset();
        }

        /// <summary>
        /// A null source, or a source whose OptimizationSettings is null, throws
        /// NullReferenceException; all scalar values are copied as they are.
        /// </summary>
        public GhCardDetails(GhCardDetails source)
        {
            Status = new GhCardStatus(source.Status);
            CardType = source.CardType;
            ShortDisplayName = source.ShortDisplayName;
            Model = source.Model;
            DisplayName = source.DisplayName;
            ColumnLengthInCm = source.ColumnLengthInCm;
            ColumnInternalDiameterInMicroM = source.ColumnInternalDiameterInMicroM;
            SerialNo = source.SerialNo;
            MaxFlowRateAllowedInMicroLpm = source.MaxFlowRateAllowedInMicroLpm;
            MaxPressureAllowedInBar = source.MaxPressureAllowedInBar;
            MaxPressureToEjectInBar = source.MaxPressureToEjectInBar;
            RateOfPressureIncreaseInBarPerMin = source.RateOfPressureIncreaseInBarPerMin;
            RateOfPressureDecreaseInBarPerMin = source.RateOfPressureDecreaseInBarPerMin;
            MaxTemperatureAllowedInC = source.MaxTemperatureAllowedInC;
            MaxVoltageAllowedPositive = source.MaxVoltageAllowedPositive;
            MaxVoltageAllowedNegative = source.MaxVoltageAllowedNegative;
            MaxNoOfInjectionsRecommended = source.MaxNoOfInjectionsRecommended;
            MaxRecommendedUsageTimeInHours = source.MaxRecommendedUsageTimeInHours;
            NoOfInjectionsPerformed = source.NoOfInjectionsPerformed;
            TotalTimeUsedInMins = source.TotalTimeUsedInMins;
            MaxPressureObservedInBar = source.MaxPressureObservedInBar;
            MaxTemperatureObservedInC = source.MaxTemperatureObservedInC;
            OptimizationSettings = new GhCardOptimizationSettings(source.OptimizationSettings);
            MaxFlowRateObservedInMicroLPM = source.MaxFlowRateObservedInMicroLPM;
        }

        /// <summary>
        /// Analytical is the default value, so a card whose CardType is never set reads as
        /// Analytical.
        /// </summary>
        public enum GhCardType
        {
            Analytical,
            Infusion
        }

        /// <summary>
        /// Leaves CardType unchanged; every other value goes back to empty or zero, and
        /// OptimizationSettings goes back to UseDefaults true.
        /// </summary>
        public void Reset()
        {
            Status.Reset();
            OptimizationSettings.Reset();
            DisplayName = SerialNo = string.Empty;
            Model = ShortDisplayName = string.Empty;
            ColumnLengthInCm = ColumnInternalDiameterInMicroM = 0;
            // Chained assignment runs right to left, so every double listed here receives the same
            // 0.
            MaxPressureAllowedInBar =
                MaxPressureToEjectInBar = MaxFlowRateAllowedInMicroLpm =
                    RateOfPressureDecreaseInBarPerMin = RateOfPressureIncreaseInBarPerMin =
                        MaxTemperatureAllowedInC = MaxVoltageAllowedNegative = MaxVoltageAllowedPositive =
                            TotalTimeUsedInMins = MaxRecommendedUsageTimeInHours =
                                MaxTemperatureObservedInC = MaxFlowRateObservedInMicroLPM =
                                    MaxPressureObservedInBar = 0;
            MaxNoOfInjectionsRecommended = NoOfInjectionsPerformed = 0;
        }

        /// <summary>
        /// Only Status is touched; card data, limits, counters and optimization settings keep their
        /// values.
        /// </summary>
        public void ResetStatesAndErrorMessages()
        {
            Status.ResetStatesAndErrorMessages();
        }
    }
}
