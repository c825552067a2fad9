/*
 * Holds the Common section of the configuration. It is a ConfigData subclass whose constructor
 * registers each known key with a default value, a ConfigValueType for how the value is stored,
 * and a ConfigValueTag that groups it. Its properties then read and write those entries by key.
 * Most simple properties pass no key: the private helpers at the end receive it through
 * CallerMemberName, so the property name itself becomes the key. Other properties give their key
 * as a string literal, or read the raw object through the indexer and convert it with the TryTo*
 * extensions imported here. Most color, font, point, size and margin defaults are turned into
 * integers or text before registration and parsed back by the matching properties, with the
 * private default fields as fallbacks.
 */
using IxvaTor.Shared.Extension;

namespace IxvaTor.Shared.Config.Data.Types
{
    /// <summary>
    /// Passes ConfigSectionType.Common to ConfigData, which ties every entry registered below to
    /// that section. Because the class is sealed, the constructor's key list is the complete set
    /// for this type. Adding a setting needs a Register call and a property whose key matches the
    /// registered key. That key is either the string literal the property passes, or the property's
    /// own name when it uses the CallerMemberName helpers.
    /// </summary>
    public sealed class CommonConfigData : ConfigData
    {
        /// <summary>
        /// A static getter over a literal, not a stored field. The currentLanguage default
        /// registered in the constructor and the public DefaultLanguage property therefore both
        /// read the same "en" text and cannot drift apart.
        /// </summary>
        private static string mDefaultLanguage
        { 
            get
            {
                return "en";
            }
        }

        /// <summary>
        /// Dark red (192, 0, 0), used twice: converted with ToRGB as the registered default for
        /// logoColor, and passed by LogoColor to GetColor as its fallback. Instance field
        /// initializers run before the base constructor call, so this field and those below are
        /// already set when the constructor body registers them.
        /// </summary>
        private System.Drawing.Color mDefaultLogoColor = System.Drawing.Color.FromArgb(192, 0, 0);
        /// <summary>
        /// Bold 20.25 point logo font. It is serialized as the logoFont default and passed to
        /// TryToFont as the fallback in LogoFont, so both paths start from the same font.
        /// </summary>
        private System.Drawing.Font mDefaultFont = new System.Drawing.Font("Segoe UI Serif", 20.25f, System.Drawing.FontStyle.Bold);
        /// <summary>
        /// Ten units on every side; System.Drawing.Printing.Margins measures in hundredths of an
        /// inch. Its ToString text is the registered printMargins default, and PrintMargins hands
        /// the same object to TryToMargins as its fallback. The default text and the fallback
        /// therefore describe the same margins.
        /// </summary>
        private System.Drawing.Printing.Margins mDefaultPrintMargins = new System.Drawing.Printing.Margins(10, 10, 10, 10);
        /// <summary>
        /// A parameterless PaperSize, handed to Register as an object for paperSize. Most
        /// neighbouring defaults are converted to text before registration.
        /// </summary>
        private System.Drawing.Printing.PaperSize mDefaultPaperSize = new System.Drawing.Printing.PaperSize();
        /// <summary>
        /// Bold 14.25 point font, serialized as the printHeaderFont default and passed as the
        /// fallback in PrintHeaderFont.
        /// </summary>
        private System.Drawing.Font mDefaultPrinterHeaderFont = new System.Drawing.Font("Segoe UI Serif", 14.25f, System.Drawing.FontStyle.Bold);
        /// <summary>
        /// Bold 60 point font shared by maxPowerFont and maxTorqueFont. It supplies both registered
        /// defaults and both getter fallbacks, so editing it changes both settings together.
        /// </summary>
        private System.Drawing.Font mDefaultMaxPowerFont = new System.Drawing.Font("Segoe UI Serif", 60, System.Drawing.FontStyle.Bold);
        /// <summary>
        /// Black, converted with ToRGB into the printHeaderFontColor default. PrintHeaderFontColor
        /// does not fall back to this field; it passes an empty Color to GetColor instead.
        /// </summary>
        private System.Drawing.Color mDefaultPrintHeaderFontColor = System.Drawing.Color.Black;

        /// <summary>
        /// Hands the section type and the reader to ConfigData, then registers the whole section in
        /// one pass. Each Register call gives a key, a default value, the ConfigValueType that
        /// governs how the value is stored and converted, and a tag that sets entries marked
        /// EngineSettings apart from Unspecified ones. A property finds its entry by the key text
        /// given here, so a key renamed in one place must be renamed in the other.
        /// </summary>
        public CommonConfigData(Reader.IConfigReader reader) : base(ConfigSectionType.Common, reader)
        {
            // FontSize defaults to 8. The FontSize property passes no key of its own; getIntValue
            // receives "FontSize" through CallerMemberName, which is exactly this registered key.
            Register("FontSize", 8, ConfigValueType.Int, ConfigValueTag.Unspecified);//int

            Register("ChannelColorString", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("FixedNewRunColors", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // ToArgb turns Color.Blue into the integer -16776961, so this default is an int
            // although the value type is RGBString. The FixedY1Color getter casts the registered
            // default back with (int) before calling ToColor, which matches the int given here.
            Register("FixedY1Color", System.Drawing.Color.Blue.ToArgb(), ConfigValueType.RGBString, ConfigValueTag.Unspecified);//Color
            // Same scheme with Color.Red, whose ToArgb value is -65536. FixedY2Color casts it back
            // with (int) and converts it to a Color.
            Register("FixedY2Color", System.Drawing.Color.Red.ToArgb(), ConfigValueType.RGBString, ConfigValueTag.Unspecified);//Color
            Register("OnlyKeepLastNewRunColorFixed", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // First entry tagged EngineSettings. The tag only groups entries: no property getter
            // or setter below passes a tag when it reads or writes.
            Register("PowerSweepSoftStart", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("ShowRerunButton", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // The three plugin ambient values and the three offsets that follow all start at zero
            // with the Double value type, and each is tagged Unspecified.
            Register("PluginRelativeHumidity", 0, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("PluginAmbientTemperature", 0, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("PluginAmbientPressure", 0, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("AmbientTempOffset", 0, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("AmbientPressureOffset", 0, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("AmbientHumidityOffset", 0, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // Tagged EngineSettings, unlike the ambient offsets registered just above, though it
            // also starts at zero.
            Register("EngineFrictionalLoss", 0, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("CanBusNoiseFiltering", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("HiddenBrakeTabs", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("SelectedDynoType", "", ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("SelectedProfile", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("ShowOnlyRelevantOptions", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("CanBusTermResistor", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // Defaults to 60 and is read as a double. BrakeRampUpStartRPM, registered further down
            // with 1000, is an int read through GetInt.
            Register("BrakeRampUpStartSpeed", 60, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("DtsAdvancedCurve2", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("RpmChannelSetupString", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("ButtonSubnamesSetupString", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("HotkeySetupString", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("OutputSetupString", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("ThrControlConfig", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("Pwm2ControlConfig", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("HotkeySettingsString", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("Pwm3ControlConfig", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("Pwm4ControlConfig", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("SetupString", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("RollerCirc", 1f, ConfigValueType.Float, ConfigValueTag.EngineSettings);//float
            Register("EnableIIRFilter", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // The default holds five semicolon-separated fields, "False;Channel 0;1;1;True"; the
            // first and last are the texts of booleans. physicalButtonPanic below starts from the
            // identical text.
            Register("physicalButtonStartStop", "False;Channel 0;1;1;True", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("physicalButtonPanic", "False;Channel 0;1;1;True", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("autoZeroLoadCell", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("DataRateDivisor", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            // A float ratio of 1 by default. GearRatio reads it with GetFloat("gearRatio"). The
            // autoSetGearRatio and advancedGearRatioEnabled flags registered later are separate
            // entries.
            Register("gearRatio", 1f, ConfigValueType.Float, ConfigValueTag.EngineSettings);//float
            Register("thermoCoupleAttached", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("calOffset1", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calGain1", 0, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // TorqueArmLength reads this double with the explicit key "torqueArmLength". The
            // calibration weight registered next defaults to 20.
            Register("torqueArmLength", 30d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calibrationWeight", 20d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // The text "BrakeDynoWLoadCell" is the dynoType default. DynoType returns it through
            // GetString("dynoType") without parsing.
            Register("dynoType", "BrakeDynoWLoadCell", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("drumDiameter", 50d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("solidDrumWeight", 100d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // drumInertia starts at 0.6, while drumInertia2, 3 and 4 further down start at -1.
            // DrumInertia through DrumInertia4 read them with explicit keys spelled exactly as
            // registered.
            Register("drumInertia", 0.6, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("pulsesPerDynoRev", 30d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // AutoLogOn, AutoLogStart and AutoLogStop are grouped as EngineSettings. The start and
            // stop defaults 3000 and 12000 are registered as ints.
            Register("AutoLogOn", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("AutoLogStart", 3000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("AutoLogStop", 12000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("SAEJ1349CorrectionEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("envCorrectionFactor", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // Ambient defaults are 1025 for pressure, 55 for relative humidity and 23.5 for
            // temperature. baroPressureUnit, registered later, defaults to the text "millibar".
            Register("ambientPressure", 1025d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("relativeHumidity", 55d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("useHumidityPressureSensorData", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("ambientTemperature", 23.5d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("fixedFrictionalLossesCorrectionEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // A factor of 1.15, read by FixedFrictionalLossesCorrectionFactor through TryToDouble
            // with 0 as its argument. The flag registered just above defaults to false.
            Register("fixedFrictionalLossesCorrectionFactor", 1.15d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // "Metric" is the unit default, read by UnitSelection through
            // GetString("UnitSelection"). powerSelection, registered later, holds "HP" in the same
            // plain-text way.
            Register("UnitSelection", "Metric", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("pulseDivider", 2, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("gaugeLayoutString", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // ToRGB turns mDefaultLogoColor into its stored form. LogoColor passes the same field
            // to GetColor as the fallback, so the default and the fallback share one source.
            Register("logoColor", mDefaultLogoColor.ToRGB(), ConfigValueType.RGBString, ConfigValueTag.Unspecified);//Color
            Register("LogoSettings", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("logoText", "YourCompanyName", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("logoVisible", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("logoOpacity", 50, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            // Point (0, 0), turned into text by the Serialize extension. WindowLocation goes
            // through GetPoint and SetPoint with this same key.
            Register("WindowLocation", new System.Drawing.Point(0, 0).Serialize(), ConfigValueType.Point, ConfigValueTag.Unspecified);//Point
            // The Serialize extension turns the 1202 by 772 default into text. The WindowSize
            // setter writes its own "width;height" text, and the getter parses the entry with
            // TryToSize.
            Register("WindowSize", new System.Drawing.Size(1202, 772).Serialize(), ConfigValueType.Size, ConfigValueTag.Unspecified);//Size
            Register("WindowMaximized", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // The four panel sizes start as a 0 by 0 Size, serialized the same way as the window
            // size.
            Register("HPvsRPMPanelSize", new System.Drawing.Size(0, 0).Serialize(), ConfigValueType.Size, ConfigValueTag.Unspecified);//Size
            Register("HPvsTimePanelSize", new System.Drawing.Size(0, 0).Serialize(), ConfigValueType.Size, ConfigValueTag.Unspecified);//Size
            Register("tempVsRPMPanelSize", new System.Drawing.Size(0, 0).Serialize(), ConfigValueType.Size, ConfigValueTag.Unspecified);//Size
            Register("tempVsTimePanelSize", new System.Drawing.Size(0, 0).Serialize(), ConfigValueType.Size, ConfigValueTag.Unspecified);//Size
            Register("rawDataDirectory", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("ISO1585CorrectionEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("calGain2", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calOffset2", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("sensorAndBrakeConfig", 0, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("maxDuty", 90d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("minDuty", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("PWMPeriod", 20000, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("invertPWM", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // Kp, Ki and Kd each start at 0.5. The Kp, Ki and Kd properties read them with
            // explicit keys spelled exactly as here. The separate torqueControlKp and
            // torqueControlKi entries, with their own defaults of 0.01 and 0.05, are registered
            // further down.
            Register("Kp", 0.5d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("Ki", 0.5d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("Kd", 0.5d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("manualBrakeControlEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("brakeCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            // mDefaultFont serialized as text; LogoFont reads it back with TryToFont, using the
            // same field as the fallback.
            Register("logoFont", mDefaultFont.Serialize(), ConfigValueType.Font, ConfigValueTag.Unspecified);//Font
            Register("calculatedFrictionalLossesCorrectionEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // Entries are separated by '*', and the text ends with one, so splitting on '*' leaves
            // a trailing empty item. Each entry is a gauge name, a colon and 17 comma-separated
            // fields: a min, a max and a flag; then three groups of from, to, an ARGB color and a
            // flag; then "Analog" or "Digital" and a last flag. In RPMgauge the groups cover
            // 0-8000, 8000-9000 and 9000-10000 of its 0-10000 range, with -65536 being
            // Color.Red.ToArgb().
            Register("gaugeSetupString", "brakeGauge1:0,100,False,90,100,-65536,True,0,90,-16776961,True,0,0,0,False,Analog,False*aux3Gauge:0,100,False,0,0,0,False,0,0,0,False,0,0,0,False,Digital,False*aux2Gauge:0,20,False,0,5,-16776961,True,5,15,-16711936,True,15,20,-65536,True,Digital,False*aux1Gauge:0,4,False,0,1,-16776961,True,1,3,-16711936,True,3,4,-65536,True,Digital,False*thermoCoupleGauge:0,1000,False,850,1000,-65536,True,400,850,-16711936,True,0,400,-65536,True,Digital,False*torqueGauge:0,1000,False,0,0,0,False,0,0,0,False,0,0,0,False,Digital,False*HPGauge:0,500,False,0,0,0,False,0,0,0,False,0,0,0,False,Digital,False*RPMgauge:0,10000,False,0,8000,-16711936,True,8000,9000,-256,True,9000,10000,-65536,True,Analog,False*", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("autoSaveAndRestart", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("stepperMax", 10000, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("analogMaxVoltage", 5d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("analogMinVoltage", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("brakeCurveEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("manualBrakeRPMStepSize", 100, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("upgradeRequired", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // The default is the ToString text of mDefaultPrintMargins. PrintMargins writes
            // value.ToString() too, so stored values and the default share one text form.
            Register("printMargins", mDefaultPrintMargins.ToString(), ConfigValueType.Margins, ConfigValueTag.Unspecified);//Margins
            Register("printLandscape", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // PaperSize reads this entry by calling ToString on it and passing the text to the XML
            // deserializer; its setter stores the XML text produced by the matching serializer.
            Register("paperSize", mDefaultPaperSize, ConfigValueType.PaperSize, ConfigValueTag.Unspecified);//PaperSize
            Register("loggingDelayStart", 2d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("maxStepperFreq", 2000, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("totalSteps", 1000, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("maxStepperAccl", 10000, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("invertStepperDir", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("printHeaderImageIsLeft", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("printHeaderHeight", 100, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("printHeaderSplitterLocation", 500, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("printHeaderImage", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("printHeaderText", "Enter your print header text", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // Serialized text of mDefaultPrinterHeaderFont. PrintHeaderFont passes the same field
            // to GetFont as the fallback.
            Register("printHeaderFont", mDefaultPrinterHeaderFont.Serialize(), ConfigValueType.Font, ConfigValueTag.Unspecified);//Font
            // Black converted with ToRGB, as for logoColor.
            Register("printHeaderFontColor", mDefaultPrintHeaderFontColor.ToRGB(), ConfigValueType.RGBString, ConfigValueTag.Unspecified);//Color
            Register("stepperCWCCWEn", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("PIDScalingCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("enablePIDScaling", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("powerSweepEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // Power sweep defaults: start 2000 below end 8000, a rate of 500 and a start delay of
            // 2. The speed-based counterparts registered later start at 25, 120 and 15, and the
            // powerSweepUsingSpeed flag defaults to false.
            Register("powerSweepStartRPM", 2000d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("powerSweepEndRPM", 8000d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("powerSweepStartDelay", 2d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("synchronizeBrakesDuringBrakeSweep", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("powerSweepRateRPM", 500d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("baseDirectory", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // "NoName" is the session name default; the entry is plain text with no format of its
            // own.
            Register("sessionName", "NoName", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("pulsesPerDynoRev2", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // Text default "Tacho". The related engineRPMSourceIndex starts at -1, and
            // pluginEngineRPMSource starts empty.
            Register("engineRPMSource", "Tacho", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("independentBrakeControl", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("pulseDivider2", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("autoSetGearRatio", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("newVersionWarning", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("loessBandwidth", 0.03d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // Hotkeys are stored as plain key-name text: "F3", "V" and "Space" for these three.
            // Most other hotkey entries in the section default to the text "None".
            Register("newRunHotkey", "F3", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("curveSelHotkey", "V", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("startStopHotkey", "Space", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("lockGearRatioHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("brakeOnOffHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("brakeRpmUpHotKey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("brakeRpmDownHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("saveHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("saveAndCloseHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("restartHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("manualBrakeTargetRPM", 1000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("SettingsUpgradePerformed", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("graphsVisibleCheckBoxStatus", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // A comma-separated list of eight names. The unit text in parentheses holds no commas,
            // so a split on ',' gives exactly eight items.
            Register("gaugesVisibleCheckBoxStatus", "Engine RPM,Power (HP),Torque (Nm),EGT (C),Lambda (AFR),MAP (psi),Engine Temp (C),Brake 1 (%)", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("AutoArrangeGauges", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("resultsVsXXXSel", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("brakeUpdateFreq", 20d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("loadControlEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("loadControlGain", 25d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("loadControlKd", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("loadControlRateRPM", 250d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("loadControlRateSpeed", 25d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("loadControlStartDelay", 2d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            // Load control runs from a start RPM of 1000, registered as a double, to an end RPM of
            // 9000, registered as an int. The speed pair, 50 and 175, follows the same split.
            // LoadControlEndRPM and LoadControlEndSpeed read the int ends with GetInt.
            Register("loadControlStartRPM", 1000d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("LoadControlEndRPM", 9000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("loadControlStartSpeed", 50d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("LoadControlEndSpeed", 175, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("loadControlRegulatorStartEnabled", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("loadControlStartKi", 0.75d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("loadControlStartGain", 35d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("gainScalingCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("enableLoadControlScaling", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("sweepRateScalingCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("graphVisibleStatus", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("loadControlFixedStartBrake", 40d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("curveSetupString", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("zScoreThreshold", 5, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("brakeSweepEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // Brake sweep defaults: start at 1500 with brake 50, run to 8000 at a rate of 500
            // after a delay of 2. brakeSweepRpmMode, registered later, is true, and
            // brakePercentSweepRate is 5.
            Register("brakeSweepStartRPM", 1500d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("brakeSweepStartBrake", 50d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("brakeSweepStartDelay", 2d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("brakeSweepSweepRate", 500d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("brakeSweepEndRPM", 8000d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("brakeForceAfterRun", 0, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("gaugeNoiseReduction", 3, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("newRunHotkeyStoredRet", "F4", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("usePluginEnvData", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("envDataPluginAttached", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // -1 lies outside any zero-based list index, unlike the value 4 that rpm3FunctionIndex
            // and rpm4FunctionIndex start from further down.
            Register("engineRPMSourceIndex", -1, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("rpm1FunctionIndex", -1, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("rpm2FunctionIndex", -1, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            // Uses mDefaultLanguage, so the stored default is "en". Language reads the entry
            // through the indexer and ToString.
            Register("currentLanguage", mDefaultLanguage, ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("calGain3", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calGain4", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calOffset3", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calOffset4", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            // fourBrakes defaults to false; FourBrakes reads it with the explicit key
            // "fourBrakes".
            Register("fourBrakes", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("sensorAndBrakeConfig2", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("primaryDrivenWheelsIndex", 0, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("advancedGearRatioEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("calSign1", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calSign2", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calSign3", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("calSign4", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("latestSWVersionDontAsk", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("dontAskAboutBetaUpgrades", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("manualBrakeModeHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("rpmCurveBrakeModeHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("powerSweepBrakeModeHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("loadControlBrakeModeHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("brakeSweepBrakeModeHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // The run window has its own size, maximized flag and location, separate from the main
            // window entries. Its default width is 1200, against 1202 for WindowSize.
            Register("runWindowSize", new System.Drawing.Size(1200, 772).Serialize(), ConfigValueType.Size, ConfigValueTag.Unspecified);//Size
            Register("runWindowMaximized", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("runWindowLocation", new System.Drawing.Point(0, 0).Serialize(), ConfigValueType.Point, ConfigValueTag.Unspecified);//Point
            // rpm3 and rpm4 function indexes default to 4, while rpm1 and rpm2 default to -1;
            // vrFunctionIndex, registered later, also starts at 4.
            Register("rpm3FunctionIndex", 4, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("rpm4FunctionIndex", 4, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("pulsesPerDynoRev3", 30d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("pulsesPerDynoRev4", 30d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("brakeValBeforeTest", 10, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("btDevices", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("ydPowerSupply", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // A scalar default of 192. The per-output array ydPowerMaxVoltageX, registered later,
            // holds 192 in each of its four slots.
            Register("ydPowerMaxVoltage", 192, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("ydBluetoothOn", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("runWindowActive", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("brakeValWhileCalculatingGearRatio", 0, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("tachoSetPoint", 3000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("pluginEngineRPMSource", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("powerSelection", "HP", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("engineType", "Gasoline engine", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("horsepowerCorrectionType", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // Starting coefficients for the user correction: 990, 1, 0.5, 1 and 298 in the order
            // registered. The UserCorr properties read them as doubles.
            Register("userCorrP_adr", 990d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("userCorr_a", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("userCorr_b", 0.5d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("userCorr_fm", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("userCorrT_ref", 298d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("resultsTableInterval", 100d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("resultsTableMaster", "Engine RPM", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // A comma-separated list of three names, "Engine Power,Engine Torque,RPM".
            Register("tableVisibleCheckBoxStatus", "Engine Power,Engine Torque,RPM", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // -1 defaults for the second to fourth drum inertias, against 0.6 for the first.
            Register("drumInertia2", -1d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("drumInertia3", -1d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("drumInertia4", -1d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            // Ten "name:bool;" pairs, each ending in ';' including the last, so Split(';') gives
            // ten pairs and one trailing empty string. Only powerCorr starts False.
            Register("resultsSummaryTableVisibleData", "colorY1:True;colorY2:True;maxPower:True;maxTorque:True;time:True;envCond:True;envCorrType:True;envCorrFactor:True;powerCorr:False;comments:True;", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("calculatePowerCorrectionFromOnlyWheelPower", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("visibleGraphsListBoxIsOn", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("visibleTableListBoxIsOn", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // engineMOI defaults to 0.5; EngineMOI reads it through getDoubleValue.
            Register("engineMOI", 0.5d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("brakeDuringMOIMeasurement", 10d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("pauseAutoEnvCalculation", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("resetGraphGaugeHotKey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("scalePIDvsEngineRPM", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("BrakeRampUpStartRPM", 1000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("displaySplashScreen", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("maxPowerDisplayIndex", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("maxTorqueDisplayIndex", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("autoCloseSplashScreen", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("autoCloseSplashScreenTimeout", 5, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            // Both max-value fonts start from the same serialized mDefaultMaxPowerFont text.
            Register("maxPowerFont", mDefaultMaxPowerFont.Serialize(), ConfigValueType.Font, ConfigValueTag.Unspecified);//Font
            // Stored as a color name ("Blue", from Color.Name) with the ColorNameString type.
            // MaxPowerFontColor casts this default back with (string) before ToColor, unlike the
            // int cast used for FixedY1Color.
            Register("maxPowerFontColor", System.Drawing.Color.Blue.Name, ConfigValueType.ColorNameString, ConfigValueTag.Unspecified);//Color
            Register("maxTorqueFont", mDefaultMaxPowerFont.Serialize(), ConfigValueType.Font, ConfigValueTag.Unspecified);//Font
            // "Red", from Color.Name, read back by MaxTorqueFontColor with a (string) cast.
            Register("maxTorqueFontColor", System.Drawing.Color.Red.Name, ConfigValueType.ColorNameString, ConfigValueTag.Unspecified);//Color
            // Point (100, 100), serialized like the window location.
            Register("splashScreenLocation", new System.Drawing.Point(100, 100).Serialize(), ConfigValueType.Point, ConfigValueTag.Unspecified);//Point
            Register("applyEnvCorrToBothEngineAndWheelNumbers", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("brakeSweepRpmMode", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("brakePercentSweepRate", 5d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("mathChannelEquations", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("rawLogIsBeingImported", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("maxMoiMeasurementSpeed", -1, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("brakeCircumference", -1, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("speedDriveRatio", 1d, ConfigValueType.Float, ConfigValueTag.Unspecified);//float
            // The start speed of 160 exceeds the end speed of 40. moiSpeedSettingsOverride, next,
            // defaults to false.
            Register("moiTestStartSpeed", 160, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("moiTestEndSpeed", 40, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("moiSpeedSettingsOverride", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("driveTrain1MOI", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("driveTrain2MOI", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("driveTrain3MOI", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("driveTrain4MOI", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("startMoiWizardHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("autoSaveRun", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("physicallyLinkedBrakes", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("graphAxisSetup", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("dynoLossPoints", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("compensateForDynoLosses", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // Registered in the order 2, 1, 0, each starting at 0. DynoDragCoefficient0 to 2 read
            // them with matching explicit keys.
            Register("dynoDragCoefficient2", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("dynoDragCoefficient1", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("dynoDragCoefficient0", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            // pprDivider1 to pprDivider4 each default to 1. They are separate from pulseDivider
            // (default 2) and pulseDivider2 (default 0) registered earlier.
            Register("pprDivider1", 1, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("pprDivider2", 1, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("pprDivider3", 1, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("pprDivider4", 1, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("engineNumbersCalculatedDuringRun", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // An empty int array as the Int32Array default; CustomColors reads and writes it
            // through GetArray<int> and SetArray<int>.
            Register("customColors", new int[] { }, ConfigValueType.Int32Array, ConfigValueTag.Unspecified);//Color[]
            Register("manualDirectBrakeStepSize", 1f, ConfigValueType.Float, ConfigValueTag.EngineSettings);//float
            // The fixed-control and torque-control flags both default to false.
            // ManualBrakeRPMControlOn is true only while both are false, so the defaults leave RPM
            // control selected.
            Register("manualBrakeFixedControlOn", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("manualBrakeSetPoint", 0f, ConfigValueType.Float, ConfigValueTag.EngineSettings);//float
            Register("manualBrakeTorqueControlOn", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("manualBrakeTorqueSetPoint", 0f, ConfigValueType.Float, ConfigValueTag.EngineSettings);//float
            Register("manualTorqueStepSize", 10f, ConfigValueType.Float, ConfigValueTag.EngineSettings);//float

            Register("torqueControlKp", 0.01d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("torqueControlKi", 0.05d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // Road load defaults: vehicle weight 1500, Cd 0.3 and frontal area 2.2. The drag area
            // default of 0.66 registered below equals 0.3 times 2.2.
            Register("roadLoadVehicleWeight", 1500d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadCd", 0.300d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadFrontalArea", 2.2, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadSlope", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadRollingResistance", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadDragFromTest", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("roadLoadDragArea", 0.66, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadCarRollingResistance", 0.012, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            // -1 default, read by RoadLoadTyresOnDyno through GetInt.
            Register("roadLoadTyresOnDyno", -1, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("roadLoadCoastTest1", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("roadLoadCoastTest2", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("roadLoadCoastUseTest2", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // The coast-test inertia defaults to 3 and the air density to 0. The two coast test
            // entries start as empty strings.
            Register("roadLoadCoastInertia", 3d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadCoastAirDensity", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadTestMode", 0, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("roadLoadAccelStartSpeed", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("roadLoadAccelEndSpeed", 100d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("dragTreeIsPro", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("dragRaceIsEighthMile", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("roadLoadShowStrainWarning", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("panicButtonHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("loadUnloadButtonHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("zeroCalHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("allAuxSetups", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // One EGT by default, although egtChannelNames lists eight names separated by ':'.
            Register("numberOfEGTs", 1, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("IxvaTorBoxType", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("pulsesPerRevVR", 1d, ConfigValueType.Double, ConfigValueTag.Unspecified);//Double
            Register("vrFunctionIndex", 4, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("egtChannelNames", "EGT1:EGT2:EGT3:EGT4:EGT5:EGT6:EGT7:EGT8", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("autoStopOn", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("allRpmSetups", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("brakeLinearizationEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // Four semicolon-separated numbers, "0;0;100;100", the same text used for each element
            // of the outputCurve array.
            Register("brakeLinearizationCurve", "0;0;100;100", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("canBusEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // The bus speed is stored as display text, "500kbit/s", and CanSpeed returns it
            // unparsed.
            Register("canSpeed", "500kbit/s", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("canAnalyserDataSelection", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("allCanSetups", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("baroPressureUnit", "millibar", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("powerSweepUsingSpeed", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("loadControlUsingSpeed", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("startStopUsingSpeed", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("secondaryStepperEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("dtsEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // DTS defaults: valve position 25 and derivative factor 0.02. The limits registered
            // later are symmetric at 25 and -25.
            Register("dtsDefaultValvePos", 25d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("dtsDerivativeFactor", 0.02d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            // The suffix 2 marks the second stepper's settings. Its step count default of 375
            // differs from the 1000 of totalSteps, while its frequency and acceleration defaults
            // registered later match the first stepper's 2000 and 10000.
            Register("totalSteps2", 375, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("invertStepperDir2", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // Auto-zero settings come in pairs numbered 1 and 2: an empty channel text, a polarity
            // of 0 and a perform flag of false.
            Register("autoZeroOnOffChannel1", "", ConfigValueType.String, ConfigValueTag.Unspecified);
            Register("autoZeroOnOffChannel2", "", ConfigValueType.String, ConfigValueTag.Unspecified);
            Register("autoZeroPolarity1", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);
            Register("autoZeroPolarity2", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);
            Register("performAutoZero1", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);
            Register("performAutoZero2", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);
            Register("loadControlMaxBrake", 100d, ConfigValueType.Double, ConfigValueTag.EngineSettings);
            Register("debugWriterOn", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("thermocoupleOffset", 0d, ConfigValueType.Double, ConfigValueTag.Unspecified);//double
            Register("dtsRampUpBrake", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("dtsScalingCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("advancedDtsEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("dtsMaxLimit", 25d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("dtsMinLimit", -25d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("curveStyleString2", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("graphDarkMode", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("gainCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("sweepRateCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("dtsAdvancedCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("brakeSweepAdvancedCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("advancedBrakeSweepEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("allCanOutputs", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("canOutputEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("allDelayedChannels", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("stepperCWCCWEn2", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("maxStepperFreq2", 2000, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("maxStepperAccl2", 10000, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("maxRpmForBrakeForceAfterRun", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            // The maximum sweep target lead defaults to 500; MaxSweepTargetLead reads it with a
            // matching explicit key.
            Register("maxSweepTargetLead", 500d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("maxSpeedForBrakeForceAfterRun", 30d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("brakeDuringCoastDown", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("moveLeft", "Left", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("moveRight", "Right", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // Four entries separated by ';'. Each is a channel name followed by three
            // '*'-separated numbers, "1*0*0" in every default entry.
            Register("savedComparisonSetup", "Engine Power*1*0*0;Wheel Power*1*0*0;Engine Torque*1*0*0;Wheel Torque*1*0*0", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // The per-output array defaults registered from here through outputSourceChannel each
            // hold four elements, one per output index 0 to 3. Code indexing these arrays directly
            // relies on that length.
            Register("analogMinVoltageX", new double[] {0,0,0,0}, ConfigValueType.DoubleArray, ConfigValueTag.Unspecified);//double[]
            Register("analogMaxVoltageX", new double[] {5,5,5,5}, ConfigValueType.DoubleArray, ConfigValueTag.Unspecified);//double[]
            // The per-output PWM period default is 10000, while the scalar PWMPeriod default is
            // 20000.
            Register("pwmPeriodX", new int[] { 10000, 10000, 10000, 10000 }, ConfigValueType.Int32Array, ConfigValueTag.Unspecified);//int[]
            Register("maxDutyX", new double[] { 90, 90, 90, 90 }, ConfigValueType.DoubleArray, ConfigValueTag.Unspecified);//double[]
            Register("MinDutyX", new double[] { 0, 0, 0, 0 }, ConfigValueType.DoubleArray, ConfigValueTag.Unspecified);//double[]
            Register("invertPWMX", new bool[] { false, false, false, false }, ConfigValueType.BoolArray, ConfigValueTag.Unspecified);//bool[]
            Register("outputLinearizationEnabled", new bool[] {false, false, false, false}, ConfigValueType.BoolArray, ConfigValueTag.Unspecified);//bool[]
            // Four copies of "0;0;100;100", the same text as the brakeLinearizationCurve default.
            Register("outputCurve", new string[] { "0;0;100;100", "0;0;100;100", "0;0;100;100", "0;0;100;100" }, ConfigValueType.StringArray, ConfigValueTag.Unspecified);//string[]
            Register("OutputTorqueVsRpmEnabled", new bool[] { false, false, false, false }, ConfigValueType.BoolArray, ConfigValueTag.Unspecified);//bool[]
            // Four copies of "0;100;10000;100", four semicolon-separated numbers per output.
            Register("OutputBrakeVsRpmCurve", new string[] { "0;100;10000;100", "0;100;10000;100", "0;100;10000;100", "0;100;10000;100" }, ConfigValueType.StringArray, ConfigValueTag.Unspecified);//string[]
            Register("ydBluetoothOnX", new bool[] { false, false, false, false }, ConfigValueType.BoolArray, ConfigValueTag.Unspecified);//bool[]
            Register("isYdPS", new bool[] { false, false, false, false }, ConfigValueType.BoolArray, ConfigValueTag.Unspecified);//bool[]
            // Output 0 starts with function 1 and the others with 0; the entry is tagged
            // EngineSettings, like outputChannelType.
            Register("outputChannelFunction", new int[] { 1, 0, 0, 0 }, ConfigValueType.Int32Array, ConfigValueTag.EngineSettings);//int[]
            Register("outputChannelType", new int[] { 0, 0, 0, 0 }, ConfigValueType.Int32Array, ConfigValueTag.EngineSettings);//int[]
            Register("ydPowerMaxVoltageX", new int[] { 192, 192, 192, 192 }, ConfigValueType.Int32Array, ConfigValueTag.Unspecified);//int[]
            Register("liveResultsOn", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("downSamplingFactor", 10, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("OptionsActive", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // Output names "Brake1" to "Brake4", matching the four-element length of the other
            // per-output arrays. outputSourceChannel uses the literal text "_None_" in each slot.
            Register("outputChannelName", new string[] { "Brake1", "Brake2", "Brake3", "Brake4" }, ConfigValueType.StringArray, ConfigValueTag.Unspecified);//string[]
            Register("outputSourceChannel", new string[] { "_None_", "_None_", "_None_", "_None_" }, ConfigValueType.StringArray, ConfigValueTag.Unspecified);//string[]
            // An int of 100, read by PanicBrakeValue through getIntValue.
            Register("panicBrakeValue", 100, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("newOutputDefinitionConfigured", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("sequencerChannels", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("sequencerBrakeModeEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("inertiaDelay", 20, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("sequencerInterpolatePoints", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("controlBrakeVsRpm", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("directBrakeCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("autoDetectEarlyStop", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("overrideGearRatioChannel", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            // Passed as a Color struct (64, 64, 64), not as an int or text.
            // GaugePanelBackgroundColor falls back to an empty Color rather than to this value.
            Register("gaugePanelBackgroundColor", System.Drawing.Color.FromArgb(64, 64, 64), ConfigValueType.RGBString, ConfigValueTag.Unspecified);//Color
            // The averaging window spans 5000 to 7000 by default; MinAverageRPM and MaxAverageRPM
            // read these ints with matching explicit keys.
            Register("minAverageRPM", 5000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("maxAverageRPM", 7000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("noiseFilteringSetup", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            // Two channel names, in display order, as a string array.
            Register("resultsTableChannelSequence", new string[] {"Engine Power", "Engine Torque"}, ConfigValueType.StringArray, ConfigValueTag.Unspecified);//string[]
            Register("averageRpmVisible", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("loadControlSoftStart", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("resultsTabSetups", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("ResultsTabSetups2", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("brakeOffModeHotkey", "None", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("webCamSetupString", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("derivativeLoadControlCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("rampUpBrakeCurve", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("enableRampUpBrakeCurve", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("rampUpKd", 0d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("dualValvesEnabled", false, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            Register("averageOfAllChannelsCalculated", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("downSamplingEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("bsfcEnabled", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("bsfcChannel", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("massFlowChannel", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("lastActiveSessionReference", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("rollerHubOrEngineDyno", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("brakeCurveSpeed", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            Register("directBrakeCurveSpeed", "", ConfigValueType.String, ConfigValueTag.EngineSettings);//string
            // -1 default, read by BrakeCurveType through GetInt("brakeCurveType").
            Register("brakeCurveType", -1, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("controlOnEngineRPM", true, ConfigValueType.Bool, ConfigValueTag.EngineSettings);//bool
            // Speed-based power sweep defaults: start 25, end 120, rate 15.
            Register("powerSweepStartSpeed", 25d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("powerSweepEndSpeed", 120d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("powerSweepRateSpeed", 15d, ConfigValueType.Double, ConfigValueTag.EngineSettings);//double
            Register("ShowDataBeyondStartAndEnd", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("resultsTableColumnWidths", "", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("IpAddr", "10.255.255.2", ConfigValueType.String, ConfigValueTag.Unspecified);//string
            Register("UseEth", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("OverrideBrakeControlAfterRun", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("TurnOffBrakeUsingRPM", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("GraphColorTheme", 3, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("PrintColorTheme", 10, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("UseHighPerformanceGraphics", true, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // The oscillation test runs between 4000 and 5000 by default, with 2 oscillations and
            // a test time of 10.
            Register("oMinTestRPM", 4000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("oMaxTestRPM", 5000, ConfigValueType.Int, ConfigValueTag.EngineSettings);//int
            Register("oNumOfOsc", 2, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("oTestTime", 10, ConfigValueType.Float, ConfigValueTag.Unspecified);//float
            Register("autoStartOscMode", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("ShowReportsGenerator", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            // The four SaveImage entries start at 0 or false; their properties read them through
            // the indexer with TryToInt and TryToBool.
            Register("SaveImageWidth", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("SaveImageHeight", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
            Register("SaveImageUsePrintTheme", false, ConfigValueType.Bool, ConfigValueTag.Unspecified);//bool
            Register("SaveImageElementScalePercent", 0, ConfigValueType.Int, ConfigValueTag.Unspecified);//int
        }

        #region PROPERTIES
        /// <summary>
        /// getIntValue and setIntValue receive "FontSize" through CallerMemberName. Inside a
        /// property accessor the compiler supplies the property name, not the accessor name, so get
        /// and set share one key.
        /// </summary>
        public int FontSize
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public string WorkPath
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string ChannelColorString
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool FixedNewRunColors
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        /// <summary>
        /// Reads through GetColor with a fallback built from the registered default. The setter
        /// converts through SetColor, so the entry's stored form is whatever SetColor writes, not
        /// the ToArgb int registered at construction.
        /// </summary>
        public System.Drawing.Color FixedY1Color
        {
            // The fallback argument is evaluated before GetColor runs, so every read calls
            // Reader.GetDefaultValue and ToColor, even when a stored value exists.
            get { return GetColor("FixedY1Color", ((int)Reader.GetDefaultValue(nameof(FixedY1Color))).ToColor()); }
            // nameof yields "FixedY1Color", the same text as the literal in the getter and the
            // registered key. Unlike the literal, nameof follows the property if it is renamed.
            set { SetColor(nameof(FixedY1Color), value); }
        }
        public System.Drawing.Color FixedY2Color
        {
            // Same pattern as FixedY1Color, with the Color.Red default cast back from int.
            get { return GetColor("FixedY2Color", ((int)Reader.GetDefaultValue(nameof(FixedY2Color))).ToColor()); }
            set { SetColor(nameof(FixedY2Color), value); }
        }
        public bool OnlyKeepLastNewRunColorFixed
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public double PowerSweepSoftStart
        {
            // getDoubleValue hands the property name to GetDouble; the value comes back as a
            // double with no further conversion here.
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public bool ShowRerunButton
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public double PluginRelativeHumidity
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double PluginAmbientTemperature
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double PluginAmbientPressure
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double AmbientTempOffset
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double AmbientPressureOffset
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double AmbientHumidityOffset
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double EngineFrictionalLoss
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public int CanBusNoiseFiltering
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public string HiddenBrakeTabs
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public int SelectedDynoType
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }

        public string SelectedProfile
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool ShowOnlyRelevantOptions
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool CanBusTermResistor
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public double BrakeRampUpStartSpeed
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public string DtsAdvancedCurve2
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string SessionName
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        /// <summary>
        /// The underscore is part of the property name and so part of the CallerMemberName key.
        /// </summary>
        public double UserCorr_a
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double UserCorr_b
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double UserCorr_fm
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }

        public bool SAEJ1349CorrectionEnabled
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string EngineType
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string EngineRPMSource
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string AllCanOutputs
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        /// <summary>
        /// An int; the default registered for it is 3000.
        /// </summary>
        public int TachoSetPoint
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public bool NewOutputDefinitionConfigured
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string BtDevices
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string GraphAxisSetup
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string GraphsVisibleCheckBoxStatus
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public int BrakeValWhileCalculatingGearRatio
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        /// <summary>
        /// A double backed by getDoubleValue, with a registered default of 0.5.
        /// </summary>
        public double EngineMOI
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public string SavedComparisonSetup
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string DynoLossPoints
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }

        public bool CanOutputEnabled
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string CurveSetupString
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }

        public string NoiseFilteringSetup
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public double UserCorrT_ref
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double UserCorrP_adr
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public string PhysicalButtonStartStop
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }

        public string PhysicalButtonPanic
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool CanBusEnabled
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public int CanAnalyserDataSelection
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public string AllCanSetups
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string CurveStyleString2
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool MoiSpeedSettingsOverride
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string LogoSettings
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string LogoText
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public double BrakeDuringCoastDown
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public bool OptionsActive
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool StartStopUsingSpeed
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool AutoDetectEarlyStop
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public double MaxMoiMeasurementSpeed
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double MoiTestStartSpeed
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double MoiTestEndSpeed
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double BrakeDuringMOIMeasurement
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public string ResultsTableMaster
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }

        public double CalibrationWeight
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double ResultsTableInterval
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }

        public string HorsepowerCorrectionType
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool UseHumidityPressureSensorData
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool RunWindowMaximized
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool PauseAutoEnvCalculation
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        /// <summary>
        /// An int read through GetInt; the registered default is 100.
        /// </summary>
        public int PanicBrakeValue
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public bool AutoArrangeGauges
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string GaugeSetupString
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string GaugeLayoutString
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string GaugesVisibleCheckBoxStatus
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        /// <summary>
        /// Hotkey properties return the stored key-name text unchanged and store whatever string
        /// they are given; no key parsing happens here.
        /// </summary>
        public string PanicButtonHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string LoadUnloadButtonHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string ZeroCalHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string RpmCurveBrakeModeHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string PowerSweepBrakeModeHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string LoadControlBrakeModeHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string BrakeSweepBrakeModeHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string ResetGraphGaugeHotKey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string StartMoiWizardHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string SaveHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string SaveAndCloseHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string RestartHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string ManualBrakeModeHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string BrakeRpmDownHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string BrakeRpmUpHotKey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string BrakeOffModeHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string LockGearRatioHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string StartStopHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string CurveSelHotkey
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string NewRunHotkeyStoredRet
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool SynchronizeBrakesDuringBrakeSweep
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        /// <summary>
        /// Paired with DownSamplingEnabled below: the factor defaults to 10 and the flag to false.
        /// </summary>
        public int DownSamplingFactor
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public bool DownSamplingEnabled
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool RunWindowActive
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public double LoessBandwidth
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public int ManualBrakeTargetRPM
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public bool DisplaySplashScreen
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public int AutoCloseSplashScreenTimeout
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public int MaxTorqueDisplayIndex
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public int MaxPowerDisplayIndex
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public bool AutoCloseSplashScreen
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool GraphDarkMode
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool AverageRpmVisible
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string LatestSWVersionDontAsk
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool DontAskAboutBetaUpgrades
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string AllDelayedChannels
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public double AutoLogStop
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public string OverrideGearRatioChannel
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string RollerHubOrEngineDyno
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public bool SequencerBrakeModeEnabled
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public string SequencerChannels
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string MathChannelEquations
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }

        public double RelativeHumidity
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double AmbientTemperature
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double AmbientPressure
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public bool UsePluginEnvData
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool SequencerInterpolatePoints
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        /// <summary>
        /// Scalar counterpart of the YdPowerMaxVoltageX array property further down.
        /// </summary>
        public int YdPowerMaxVoltage
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public int AutoZeroPolarity1
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public int AutoZeroPolarity2
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public string AutoZeroOnOffChannel1
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        public string AutoZeroOnOffChannel2
        {
            get { return getStringValue(); }
            set { setStringValue(value); }
        }
        /// <summary>
        /// The stepper properties come in pairs, and the 2 suffix marks the second stepper's entry.
        /// Each one reads its own key and shares no value with its partner.
        /// </summary>
        public bool StepperCWCCWEn
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool StepperCWCCWEn2
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool InvertStepperDir
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool InvertStepperDir2
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public int MaxStepperAccl
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public int MaxStepperAccl2
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public bool PerformAutoZero1
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool PerformAutoZero2
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }

        public int MaxStepperFreq2
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public int MaxStepperFreq
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        /// <summary>
        /// Scalar duty limits, separate from the four-element MinDutyX and MaxDutyX arrays.
        /// </summary>
        public double MinDuty
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double MaxDuty
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }

        private float getFloatValue([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return (float)this[prop];
        }
        private void setFloatValue(float value, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            this[prop] = value;
        }

        public double CalOffset1
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double CalOffset2
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double CalOffset3
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double CalOffset4
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        public double ThermocoupleOffset
        {
            get { return getDoubleValue(); }
            set { setDoubleValue(value); }
        }
        /// <summary>
        /// getBoolArray passes "YdBluetoothOnX" to GetArray&lt;bool&gt;, and the setter writes the
        /// whole array back through SetArray&lt;bool&gt;.
        /// </summary>
        public bool[] YdBluetoothOnX
        {
            get { return getBoolArray(); }
            set { setBoolArray(value); }
        }
        public int TotalSteps2 
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        public int TotalSteps
        {
            get { return getIntValue(); }
            set { setIntValue(value); }
        }
        /// <summary>
        /// Four-element per-output flags by default; the array comes from GetArray&lt;bool&gt;
        /// under the property name.
        /// </summary>
        public bool[] OutputLinearizationEnabled
        {
            get { return getBoolArray(); }
            set { setBoolArray(value); }
        }
        public bool[] OutputTorqueVsRpmEnabled
        {
            get { return getBoolArray(); }
            set { setBoolArray(value); }
        }
        /// <summary>
        /// Per-output voltage limits as double arrays, each defaulting to four elements, separate
        /// from the scalar AnalogMinVoltage and AnalogMaxVoltage properties.
        /// </summary>
        public double[] AnalogMinVoltageX
        {
            get { return getDoubleArray(); }
            set { setDoubleArray(value); }
        }
        public double[] AnalogMaxVoltageX
        {
            get { return getDoubleArray(); }
            set { setDoubleArray(value); }
        }
        public int[] YdPowerMaxVoltageX
        {
            get { return getIntArray(); }
            set { setIntArray(value); }
        }
        /// <summary>
        /// Per-output int array defaulting to 10000 in each of four slots.
        /// </summary>
        public int[] PwmPeriodX
        {
            get { return getIntArray(); }
            set { setIntArray(value); }
        }
        public double[] MinDutyX 
        {
            get { return getDoubleArray(); }
            set { setDoubleArray(value); }
        }
        public double[] MaxDutyX
        {
            get { return getDoubleArray(); }
            set { setDoubleArray(value); }
        }
        public bool[] InvertPWMX
        {
            get { return getBoolArray(); }
            set { setBoolArray(value); }
        }
        public bool[] IsYdPS
        {
            get { return getBoolArray(); }
            set { setBoolArray(value); }
        }
        public bool InvertPWM
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public int PWMPeriod
        {
            // Gives its key as a literal instead of relying on CallerMemberName; the literal
            // matches both the property name and the registration. The setter writes through the
            // indexer, as setIntValue does.
            get { return GetInt("PWMPeriod"); }
            set { this["PWMPeriod"] = value; }
        }
        public bool YdPowerSupply
        {
            // The literal key starts with a lowercase letter, matching the registered
            // "ydPowerSupply", which the property name alone would not give through
            // CallerMemberName. This is why many properties below name their keys explicitly.
            get { return GetBool("ydPowerSupply"); }
            set { this["ydPowerSupply"] = value; }
        }
        /// <summary>
        /// String-array properties return one curve text per output; each default element is
        /// "0;0;100;100".
        /// </summary>
        public string[] OutputCurve
        {
            get { return getStringArray(); }
            set { setStringArray(value); }
        }
        public string[] OutputBrakeVsRpmCurve
        {
            get { return getStringArray(); }
            set { setStringArray(value); }
        }

        public string CanSpeed
        {
            // Reads the bus speed text under "canSpeed", the registered spelling.
            get { return GetString("canSpeed"); }
            set { this["canSpeed"] = value; }
        }
        public string[] OutputChannelName
        {
            get { return getStringArray(); }
            set { setStringArray(value); }
        }
        public string[] OutputSourceChannel
        {
            get { return getStringArray(); }
            set { setStringArray(value); }
        }
        public bool ControlBrakeVsRpm
        {
            // From here on, most properties pass a camelCase key literal to GetBool, GetInt,
            // GetDouble, GetFloat or GetString and write back through the indexer. The literal,
            // not the property name, decides which entry is used.
            get { return GetBool("controlBrakeVsRpm"); }
            set { this["controlBrakeVsRpm"] = value; }
        }
        public bool AutoLogOn
        {
            get { return GetBool("autoLogOn"); }
            set { this["autoLogOn"] = value; }
        }
        public bool AutoSaveAndRestart
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool AutoStopOn
        {
            get { return getBoolValue(); }
            set { setBoolValue(value); }
        }
        public bool BrakeCurveEnabled
        {
            // Flag for the brake curve. The curve text itself is read by BrakeCurve with the key
            // "brakeCurve".
            get { return GetBool("brakeCurveEnabled"); }
            set { this["brakeCurveEnabled"] = value; }
        }
        public int ManualBrakeRPMStepSize
        {
            // An int step, with a registered default of 100.
            get { return GetInt("manualBrakeRPMStepSize"); }
            set { this["manualBrakeRPMStepSize"] = value; }
        }
        public double LoggingDelayStart
        {
            // Registered default of 2, read as a double.
            get { return GetDouble("loggingDelayStart"); }
            set { this["loggingDelayStart"] = value; }
        }
        public bool LoadControlEnabled
        {
            get { return GetBool("loadControlEnabled"); }
            set { this["loadControlEnabled"] = value; }
        }
        public double LoadControlStartDelay
        {
            get { return GetDouble("loadControlStartDelay"); }
            set { this["loadControlStartDelay"] = value; }
        }
        public int LoadControlEndRPM
        {
            get { return GetInt("LoadControlEndRPM"); }
            set { this["LoadControlEndRPM"] = value; }
        }
        public int LoadControlEndSpeed
        {
            get { return GetInt("LoadControlEndSpeed"); }
            set { this["LoadControlEndSpeed"] = value; }
        }
        public bool PowerSweepEnabled
        {
            // The power sweep flag and the RPM and speed parameters below all use literal keys
            // that match their registrations.
            get { return GetBool("powerSweepEnabled"); }
            set { this["powerSweepEnabled"] = value; }
        }
        public double PowerSweepStartDelay
        {
            get { return GetDouble("powerSweepStartDelay"); }
            set { this["powerSweepStartDelay"] = value; }
        }
        public double LoadControlStartGain
        {
            get { return GetDouble("loadControlStartGain"); }
            set { this["loadControlStartGain"] = value; }
        }
        public bool BrakeSweepEnabled
        {
            get { return GetBool("brakeSweepEnabled"); }
            set { this["brakeSweepEnabled"] = value; }
        }
        public double BrakeSweepStartDelay
        {
            get { return GetDouble("brakeSweepStartDelay"); }
            set { this["brakeSweepStartDelay"] = value; }
        }
        public float ManualDirectBrakeStepSize
        {
            // Read with GetFloat; the registered default is 1f.
            get { return GetFloat("manualDirectBrakeStepSize"); }
            set { this["manualDirectBrakeStepSize"] = value; }
        }
        public double MaxRpmForBrakeForceAfterRun
        {
            get { return GetDouble("maxRpmForBrakeForceAfterRun"); }
            set { this["maxRpmForBrakeForceAfterRun"] = value; }
        }
        public double MaxSweepTargetLead
        {
            get { return GetDouble("maxSweepTargetLead"); }
            set { this["maxSweepTargetLead"] = value; }
        }
        public double MaxSpeedForBrakeForceAfterRun
        {
            get { return GetDouble("maxSpeedForBrakeForceAfterRun"); }
            set { this["maxSpeedForBrakeForceAfterRun"] = value; }
        }
        public double PowerSweepStartSpeed
        {
            get { return GetDouble("powerSweepStartSpeed"); }
            set { this["powerSweepStartSpeed"] = value; }
        }
        public double PowerSweepStartRPM
        {
            get { return GetDouble("powerSweepStartRPM"); }
            set { this["powerSweepStartRPM"] = value; }
        }
        public double PowerSweepEndSpeed
        {
            get { return GetDouble("powerSweepEndSpeed"); }
            set { this["powerSweepEndSpeed"] = value; }
        }
        public double PowerSweepEndRPM
        {
            get { return GetDouble("powerSweepEndRPM"); }
            set { this["powerSweepEndRPM"] = value; }
        }
        public double PowerSweepRateRPM
        {
            get { return GetDouble("powerSweepRateRPM"); }
            set { this["powerSweepRateRPM"] = value; }
        }
        public double PowerSweepRateSpeed
        {
            get { return GetDouble("powerSweepRateSpeed"); }
            set { this["powerSweepRateSpeed"] = value; }
        }
        public bool PowerSweepUsingSpeed
        {
            get { return GetBool("powerSweepUsingSpeed"); }
            set { this["powerSweepUsingSpeed"] = value; }
        }
        public bool LoadControlUsingSpeed
        {
            get { return GetBool("loadControlUsingSpeed"); }
            set { this["loadControlUsingSpeed"] = value; }
        }
        public string BrakeCurveSpeed
        {
            get { return GetString("brakeCurveSpeed"); }
            set { this["brakeCurveSpeed"] = value; }
        }
        public string BrakeCurve
        {
            get { return GetString("brakeCurve"); }
            set { this["brakeCurve"] = value; }
        }
        public int ZScoreThreshold
        {
            // An int threshold with a registered default of 5.
            get { return GetInt("zScoreThreshold"); }
            set { this["zScoreThreshold"] = value; }
        }
        public double CalSign1
        {
            // The four calibration signs each default to 1 and are read as doubles with matching
            // literal keys.
            get { return GetDouble("calSign1"); }
            set { this["calSign1"] = value; }
        }
        public double CalSign2
        {
            get { return GetDouble("calSign2"); }
            set { this["calSign2"] = value; }
        }
        public double CalSign3
        {
            get { return GetDouble("calSign3"); }
            set { this["calSign3"] = value; }
        }
        public double CalSign4
        {
            get { return GetDouble("calSign4"); }
            set { this["calSign4"] = value; }
        }
        public double CalGain1
        {
            // Calibration gains 1 to 4 are read with matching literal keys. Each defaults to zero,
            // as do the offsets CalOffset1 to CalOffset4 above.
            get { return GetDouble("calGain1"); }
            set { this["calGain1"] = value; }
        }
        public double CalGain2
        {
            get { return GetDouble("calGain2"); }
            set { this["calGain2"] = value; }
        }
        public double CalGain3
        {
            get { return GetDouble("calGain3"); }
            set { this["calGain3"] = value; }
        }
        public double CalGain4
        {
            get { return GetDouble("calGain4"); }
            set { this["calGain4"] = value; }
        }
        public double TorqueArmLength
        {
            get { return GetDouble("torqueArmLength"); }
            set { this["torqueArmLength"] = value; }
        }
        public int IxvaTorBoxType
        {
            // The key literal matches the registered "IxvaTorBoxType"; the default is 0.
            get { return GetInt("IxvaTorBoxType"); }
            set { this["IxvaTorBoxType"] = value; }
        }
        public bool DebugWriterOn
        {
            get { return GetBool("debugWriterOn"); }
            set { this["debugWriterOn"] = value; }
        }
        public float BrakeCircumference
        {
            get { return GetFloat("brakeCircumference"); }
            set { this["brakeCircumference"] = value; }
        }
        public float SpeedDriveRatio
        {
            get { return GetFloat("speedDriveRatio"); }
            set { this["speedDriveRatio"] = value; }
        }

        public int GaugeNoiseReduction
        {
            get { return GetInt("gaugeNoiseReduction"); }
            set { this["gaugeNoiseReduction"] = value; }
        }
        public double DynoDragCoefficient0
        {
            // Three coefficients numbered 0 to 2, each a double defaulting to 0.
            get { return GetDouble("dynoDragCoefficient0"); }
            set { this["dynoDragCoefficient0"] = value; }
        }
        public double DynoDragCoefficient1
        {
            get { return GetDouble("dynoDragCoefficient1"); }
            set { this["dynoDragCoefficient1"] = value; }
        }
        public double DynoDragCoefficient2
        {
            get { return GetDouble("dynoDragCoefficient2"); }
            set { this["dynoDragCoefficient2"] = value; }
        }
        public bool EngineNumbersCalculatedDuringRun
        {
            get { return GetBool("engineNumbersCalculatedDuringRun"); }
            set { this["engineNumbersCalculatedDuringRun"] = value; }
        }
        public bool CalculatePowerCorrectionFromOnlyWheelPower
        {
            get { return GetBool("calculatePowerCorrectionFromOnlyWheelPower"); }
            set { this["calculatePowerCorrectionFromOnlyWheelPower"] = value; }
        }

        public bool CompensateForDynoLosses
        {
            get { return GetBool("compensateForDynoLosses"); }
            set { this["compensateForDynoLosses"] = value; }
        }
        public int PrimaryDrivenWheelsIndex
        {
            get { return GetInt("primaryDrivenWheelsIndex"); }
            set { this["primaryDrivenWheelsIndex"] = value; }
        }
        public bool AdvancedGearRatioEnabled
        {
            get { return GetBool("advancedGearRatioEnabled"); }
            set { this["advancedGearRatioEnabled"] = value; }
        }
        public double DriveTrain1MOI
        {
            // The four drivetrain MOI values default to 0 and are read with matching literal keys.
            get { return GetDouble("driveTrain1MOI"); }
            set { this["driveTrain1MOI"] = value; }
        }
        public double DriveTrain2MOI
        {
            get { return GetDouble("driveTrain2MOI"); }
            set { this["driveTrain2MOI"] = value; }
        }
        public double DriveTrain3MOI
        {
            get { return GetDouble("driveTrain3MOI"); }
            set { this["driveTrain3MOI"] = value; }
        }
        public double DriveTrain4MOI
        {
            get { return GetDouble("driveTrain4MOI"); }
            set { this["driveTrain4MOI"] = value; }
        }
        public double DrumInertia
        {
            get { return GetDouble("drumInertia"); }
            set { this["drumInertia"] = value; }
        }
        public double DrumInertia2
        {
            get { return GetDouble("drumInertia2"); }
            set { this["drumInertia2"] = value; }
        }
        public double DrumInertia3
        {
            get { return GetDouble("drumInertia3"); }
            set { this["drumInertia3"] = value; }
        }
        public double DrumInertia4
        {
            get { return GetDouble("drumInertia4"); }
            set { this["drumInertia4"] = value; }
        }

        public string DynoType
        {
            get { return GetString("dynoType"); }
            set { this["dynoType"] = value; }
        }
        public bool ManualBrakeFixedControlOn
        {
            // One of the two flags that ManualBrakeRPMControlOn combines.
            get { return GetBool("manualBrakeFixedControlOn"); }
            set { this["manualBrakeFixedControlOn"] = value; }
        }
        public bool DualValvesEnabled
        {
            get { return GetBool("dualValvesEnabled"); }
            set { this["dualValvesEnabled"] = value; }
        }
        public bool DtsEnabled
        {
            get { return GetBool("dtsEnabled"); }
            set { this["dtsEnabled"] = value; }
        }
        public int BrakeValBeforeTest
        {
            get { return GetInt("brakeValBeforeTest"); }
            set { this["brakeValBeforeTest"] = value; }
        }
        public string RampUpBrakeCurve
        {
            get { return GetString("rampUpBrakeCurve"); }
            set { this["rampUpBrakeCurve"] = value; }
        }
        public double RampUpKd
        {
            get { return GetDouble("rampUpKd"); }
            set { this["rampUpKd"] = value; }
        }
        public bool EnableRampUpBrakeCurve
        {
            get { return GetBool("enableRampUpBrakeCurve"); }
            set { this["enableRampUpBrakeCurve"] = value; }
        }
        public double BrakeUpdateFreq
        {
            get { return GetDouble("brakeUpdateFreq"); }
            set { this["brakeUpdateFreq"] = value; }
        }
        public double BrakeSweepStartBrake
        {
            get { return GetDouble("brakeSweepStartBrake"); }
            set { this["brakeSweepStartBrake"] = value; }
        }
        public double BrakePercentSweepRate
        {
            get { return GetDouble("brakePercentSweepRate"); }
            set { this["brakePercentSweepRate"] = value; }
        }
        public double BrakeSweepSweepRate
        {
            get { return GetDouble("brakeSweepSweepRate"); }
            set { this["brakeSweepSweepRate"] = value; }
        }
        public bool AdvancedBrakeSweepEnabled
        {
            get { return GetBool("advancedBrakeSweepEnabled"); }
            set { this["advancedBrakeSweepEnabled"] = value; }
        }
        public bool BrakeSweepRpmMode
        {
            get { return GetBool("brakeSweepRpmMode"); }
            set { this["brakeSweepRpmMode"] = value; }
        }
        public double BrakeSweepStartRPM
        {
            get { return GetDouble("brakeSweepStartRPM"); }
            set { this["brakeSweepStartRPM"] = value; }
        }
        public double BrakeSweepEndRPM
        {
            get { return GetDouble("brakeSweepEndRPM"); }
            set { this["brakeSweepEndRPM"] = value; }
        }
        public string BrakeSweepAdvancedCurve
        {
            get { return GetString("brakeSweepAdvancedCurve"); }
            set { this["brakeSweepAdvancedCurve"] = value; }
        }
        public bool ScalePIDvsEngineRPM
        {
            get { return GetBool("scalePIDvsEngineRPM"); }
            set { this["scalePIDvsEngineRPM"] = value; }
        }
        public bool EnablePIDScaling
        {
            get { return GetBool("enablePIDScaling"); }
            set { this["enablePIDScaling"] = value; }
        }
        public bool ManualBrakeControlEnabled
        {
            get { return GetBool("manualBrakeControlEnabled"); }
            set { this["manualBrakeControlEnabled"] = value; }
        }
        public float ManualBrakeSetPoint 
        {
            get { return GetFloat("manualBrakeSetPoint"); }
            set { this["manualBrakeSetPoint"] = value; }
        }
        public bool ManualBrakeTorqueControlOn
        {
            get { return GetBool("manualBrakeTorqueControlOn"); }
            set { this["manualBrakeTorqueControlOn"] = value; }
        }
        public bool ManualBrakeRPMControlOn
        {
            // Derived, with no setter and no stored entry. With fixed false and torque false it
            // returns true; with either flag true it returns false. Selecting RPM control
            // therefore means clearing both other flags.
            get { return !ManualBrakeFixedControlOn && !ManualBrakeTorqueControlOn; }
        }
        public float ManualBrakeTorqueSetPoint
        {
            get { return GetFloat("manualBrakeTorqueSetPoint"); }
            set { this["manualBrakeTorqueSetPoint"] = value; }
        }
        public float ManualTorqueStepSize
        {
            get { return GetFloat("manualTorqueStepSize"); }
            set { this["manualTorqueStepSize"] = value; }
        }

        public double TorqueControlKp
        {
            // Gains for torque control, separate from the general Kp and Ki properties further
            // down.
            get { return GetDouble("torqueControlKp"); }
            set { this["torqueControlKp"] = value; }
        }
        public double TorqueControlKi
        {
            get { return GetDouble("torqueControlKi"); }
            set { this["torqueControlKi"] = value; }
        }
        public bool RoadLoadEnabled
        {
            get { return GetBool("roadLoadEnabled"); }
            set { this["roadLoadEnabled"] = value; }
        }
        public double RoadLoadVehicleWeight
        {
            // Road load inputs read as doubles with literal keys matching their registrations.
            get { return GetDouble("roadLoadVehicleWeight"); }
            set { this["roadLoadVehicleWeight"] = value; }
        }
        public double RoadLoadCd
        {
            get { return GetDouble("roadLoadCd"); }
            set { this["roadLoadCd"] = value; }
        }
        public double RoadLoadFrontalArea
        {
            get { return GetDouble("roadLoadFrontalArea"); }
            set { this["roadLoadFrontalArea"] = value; }
        }
        public double RoadLoadSlope
        {
            get { return GetDouble("roadLoadSlope"); }
            set { this["roadLoadSlope"] = value; }
        }
        public double RoadLoadRollingResistance
        {
            get { return GetDouble("roadLoadRollingResistance"); }
            set { this["roadLoadRollingResistance"] = value; }
        }
        public bool RoadLoadDragFromTest
        {
            get { return GetBool("roadLoadDragFromTest"); }
            set { this["roadLoadDragFromTest"] = value; }
        }
        public double RoadLoadDragArea
        {
            // Defaults to 0.66, equal to the RoadLoadCd default of 0.3 times the
            // RoadLoadFrontalArea default of 2.2. The getter returns the stored entry and does not
            // compute that product.
            get { return GetDouble("roadLoadDragArea"); }
            set { this["roadLoadDragArea"] = value; }
        }
        public double RoadLoadCarRollingResistance
        {
            get { return GetDouble("roadLoadCarRollingResistance"); }
            set { this["roadLoadCarRollingResistance"] = value; }
        }
        public int RoadLoadTyresOnDyno
        {
            get { return GetInt("roadLoadTyresOnDyno"); }
            set { this["roadLoadTyresOnDyno"] = value; }
        }
        public string RoadLoadCoastTest1
        {
            get { return GetString("roadLoadCoastTest1"); }
            set { this["roadLoadCoastTest1"] = value; }
        }
        public string RoadLoadCoastTest2
        {
            get { return GetString("roadLoadCoastTest2"); }
            set { this["roadLoadCoastTest2"] = value; }
        }
        public bool RoadLoadCoastUseTest2
        {
            get { return GetBool("roadLoadCoastUseTest2"); }
            set { this["roadLoadCoastUseTest2"] = value; }
        }
        public double RoadLoadCoastInertia
        {
            get { return GetDouble("roadLoadCoastInertia"); }
            set { this["roadLoadCoastInertia"] = value; }
        }
        public double RoadLoadCoastAirDensity
        {
            get { return GetDouble("roadLoadCoastAirDensity"); }
            set { this["roadLoadCoastAirDensity"] = value; }
        }
        public int RoadLoadTestMode
        {
            get { return GetInt("roadLoadTestMode"); }
            set { this["roadLoadTestMode"] = value; }
        }
        public double RoadLoadAccelStartSpeed
        {
            get { return GetDouble("roadLoadAccelStartSpeed"); }
            set { this["roadLoadAccelStartSpeed"] = value; }
        }
        public double RoadLoadAccelEndSpeed
        {
            get { return GetDouble("roadLoadAccelEndSpeed"); }
            set { this["roadLoadAccelEndSpeed"] = value; }
        }
        public bool DragTreeIsPro
        {
            // Two independent flags, each defaulting to false.
            get { return GetBool("dragTreeIsPro"); }
            set { this["dragTreeIsPro"] = value; }
        }
        public bool DragRaceIsEighthMile
        {
            get { return GetBool("dragRaceIsEighthMile"); }
            set { this["dragRaceIsEighthMile"] = value; }
        }
        public bool RoadLoadShowStrainWarning
        {
            get { return GetBool("roadLoadShowStrainWarning"); }
            set { this["roadLoadShowStrainWarning"] = value; }
        }

        public string DirectBrakeCurveSpeed
        {
            get { return GetString("directBrakeCurveSpeed"); }
            set { this["directBrakeCurveSpeed"] = value; }
        }
        public string DirectBrakeCurve
        {
            get { return GetString("directBrakeCurve"); }
            set { this["directBrakeCurve"] = value; }
        }
        public string PIDScalingCurve
        {
            // The uppercase key literal matches the registered "PIDScalingCurve".
            get { return GetString("PIDScalingCurve"); }
            set { this["PIDScalingCurve"] = value; }
        }
        public double Kd
        {
            // The three controller gains each default to 0.5 and are read with literal keys
            // identical to their registrations.
            get { return GetDouble("Kd"); }
            set { this["Kd"] = value; }
        }
        public double Ki
        {
            get { return GetDouble("Ki"); }
            set { this["Ki"] = value; }
        }
        public double Kp
        {
            get { return GetDouble("Kp"); }
            set { this["Kp"] = value; }
        }
        public double LoadControlMaxBrake
        {
            get { return GetDouble("loadControlMaxBrake"); }
            set { this["loadControlMaxBrake"] = value; }
        }
        public bool EnableLoadControlScaling
        {
            get { return GetBool("enableLoadControlScaling"); }
            set { this["enableLoadControlScaling"] = value; }
        }
        public bool LoadControlSoftStart
        {
            get { return GetBool("loadControlSoftStart"); }
            set { this["loadControlSoftStart"] = value; }
        }
        public double LoadControlStartKi
        {
            get { return GetDouble("loadControlStartKi"); }
            set { this["loadControlStartKi"] = value; }
        }
        public double LoadControlStartRPM
        {
            get { return GetDouble("loadControlStartRPM"); }
            set { this["loadControlStartRPM"] = value; }
        }
        public double LoadControlStartSpeed
        {
            get { return GetDouble("loadControlStartSpeed"); }
            set { this["loadControlStartSpeed"] = value; }
        }
        public bool LoadControlRegulatorStartEnabled
        {
            get { return GetBool("loadControlRegulatorStartEnabled"); }
            set { this["loadControlRegulatorStartEnabled"] = value; }
        }
        public int BrakeCurveType
        {
            // An int, with a registered default of -1.
            get { return GetInt("brakeCurveType"); }
            set { this["brakeCurveType"] = value; }
        }
        public int BrakeForceAfterRun
        {
            get { return GetInt("brakeForceAfterRun"); }
            set { this["brakeForceAfterRun"] = value; }
        }
        public double LoadControlKd
        {
            get { return GetDouble("loadControlKd"); }
            set { this["loadControlKd"] = value; }
        }
        public string DerivativeLoadControlCurve
        {
            get { return GetString("derivativeLoadControlCurve"); }
            set { this["derivativeLoadControlCurve"] = value; }
        }
        public double LoadControlRateRPM
        {
            get { return GetDouble("loadControlRateRPM"); }
            set { this["loadControlRateRPM"] = value; }
        }
        public double LoadControlRateSpeed
        {
            get { return GetDouble("loadControlRateSpeed"); }
            set { this["loadControlRateSpeed"] = value; }
        }
        public string SweepRateScalingCurve
        {
            get { return GetString("sweepRateScalingCurve"); }
            set { this["sweepRateScalingCurve"] = value; }
        }
        public string SweepRateCurve
        {
            get { return GetString("sweepRateCurve"); }
            set { this["sweepRateCurve"] = value; }
        }

        public double LoadControlGain
        {
            get { return GetDouble("loadControlGain"); }
            set { this["loadControlGain"] = value; }
        }
        public string GainScalingCurve
        {
            get { return GetString("gainScalingCurve"); }
            set { this["gainScalingCurve"] = value; }
        }
        public string GainCurve
        {
            get { return GetString("gainCurve"); }
            set { this["gainCurve"] = value; }
        }
        public double DtsDerivativeFactor
        {
            get { return GetDouble("dtsDerivativeFactor"); }
            set { this["dtsDerivativeFactor"] = value; }
        }
        public int BrakeRampUpStartRPM
        {
            // The literal keeps the capital B of the registered key; the default is 1000, read as
            // an int.
            get { return GetInt("BrakeRampUpStartRPM"); }
            set { this["BrakeRampUpStartRPM"] = value; }
        }
        public bool DtsRampUpBrake
        {
            get { return GetBool("dtsRampUpBrake"); }
            set { this["dtsRampUpBrake"] = value; }
        }

        public double DtsDefaultValvePos
        {
            get { return GetDouble("dtsDefaultValvePos"); }
            set { this["dtsDefaultValvePos"] = value; }
        }
        public double AutoLogStart
        {
            get { return GetDouble("AutoLogStart"); }
            set { this["AutoLogStart"] = value; }
        }
        public bool AdvancedDtsEnabled
        {
            get { return GetBool("advancedDtsEnabled"); }
            set { this["advancedDtsEnabled"] = value; }
        }
        public double DtsMaxLimit
        {
            // DTS limits default to 25 and -25; the getters return them as stored, without
            // enforcing an order between them.
            get { return GetDouble("dtsMaxLimit"); }
            set { this["dtsMaxLimit"] = value; }
        }
        public double DtsMinLimit
        {
            get { return GetDouble("dtsMinLimit"); }
            set { this["dtsMinLimit"] = value; }
        }

        public string DtsAdvancedCurve
        {
            get { return GetString("dtsAdvancedCurve"); }
            set { this["dtsAdvancedCurve"] = value; }
        }
        public double PulsesPerDynoRev4
        {
            // The four pulse counts default to 30, 30, 1 and 30 for entries 4, 3, 2 and 1
            // respectively.
            get { return GetDouble("pulsesPerDynoRev4"); }
            set { this["pulsesPerDynoRev4"] = value; }
        }
        public double PulsesPerDynoRev3
        {
            get { return GetDouble("pulsesPerDynoRev3"); }
            set { this["pulsesPerDynoRev3"] = value; }
        }
        public double PulsesPerDynoRev2
        {
            get { return GetDouble("pulsesPerDynoRev2"); }
            set { this["pulsesPerDynoRev2"] = value; }
        }
        public double PulsesPerDynoRev
        {
            get { return GetDouble("pulsesPerDynoRev"); }
            set { this["pulsesPerDynoRev"] = value; }
        }
        public int PprDivider2
        {
            // PPR dividers 2 to 4 default to 1; PprDivider1 further down reads the first.
            get { return GetInt("pprDivider2"); }
            set { this["pprDivider2"] = value; }
        }
        public int PprDivider3
        {
            get { return GetInt("pprDivider3"); }
            set { this["pprDivider3"] = value; }
        }
        public int PprDivider4
        {
            get { return GetInt("pprDivider4"); }
            set { this["pprDivider4"] = value; }
        }
        public int Rpm4FunctionIndex
        {
            // Function indexes for RPM inputs 1 to 4. Inputs 3 and 4 default to 4, and inputs 1
            // and 2 to -1.
            get { return GetInt("rpm4FunctionIndex"); }
            set { this["rpm4FunctionIndex"] = value; }
        }
        public int Rpm3FunctionIndex
        {
            get { return GetInt("rpm3FunctionIndex"); }
            set { this["rpm3FunctionIndex"] = value; }
        }
        public int Rpm2FunctionIndex
        {
            get { return GetInt("rpm2FunctionIndex"); }
            set { this["rpm2FunctionIndex"] = value; }
        }
        public int Rpm1FunctionIndex
        {
            get { return GetInt("rpm1FunctionIndex"); }
            set { this["rpm1FunctionIndex"] = value; }
        }
        public string AllRpmSetups
        {
            get { return GetString("allRpmSetups"); }
            set { this["allRpmSetups"] = value; }
        }
        public bool FourBrakes
        {
            // Read with the key "fourBrakes"; the default is false.
            get { return GetBool("fourBrakes"); }
            set { this["fourBrakes"] = value; }
        }
        public bool PhysicallyLinkedBrakes
        {
            get { return GetBool("physicallyLinkedBrakes"); }
            set { this["physicallyLinkedBrakes"] = value; }
        }
        public int SensorAndBrakeConfig2
        {
            get { return GetInt("sensorAndBrakeConfig2"); }
            set { this["sensorAndBrakeConfig2"] = value; }
        }
        public int SensorAndBrakeConfig
        {
            // SensorAndBrakeConfig and SensorAndBrakeConfig2 are separate int entries, each
            // defaulting to 0.
            get { return GetInt("sensorAndBrakeConfig"); }
            set { this["sensorAndBrakeConfig"] = value; }
        }
        public string AllAuxSetups
        {
            get { return GetString("allAuxSetups"); }
            set { this["allAuxSetups"] = value; }
        }
        public string BrakeLinearizationCurve
        {
            // Default "0;0;100;100", returned as text.
            get { return GetString("brakeLinearizationCurve"); }
            set { this["brakeLinearizationCurve"] = value; }
        }
        public bool BrakeLinearizationEnabled
        {
            get { return GetBool("brakeLinearizationEnabled"); }
            set { this["brakeLinearizationEnabled"] = value; }
        }
        public double AnalogMinVoltage
        {
            // Scalar voltage limits (defaults 0 and 5), separate from the per-output arrays
            // AnalogMinVoltageX and AnalogMaxVoltageX.
            get { return GetDouble("analogMinVoltage"); }
            set { this["analogMinVoltage"] = value; }
        }
        public double AnalogMaxVoltage
        {
            get { return GetDouble("analogMaxVoltage"); }
            set { this["analogMaxVoltage"] = value; }
        }
        public bool BsfcEnabled
        {
            get { return GetBool("bsfcEnabled"); }
            set { this["bsfcEnabled"] = value; }
        }
        public string BsfcChannel
        {
            get { return GetString("bsfcChannel"); }
            set { this["bsfcChannel"] = value; }
        }
        public string MassFlowChannel
        {
            get { return GetString("massFlowChannel"); }
            set { this["massFlowChannel"] = value; }
        }
        public float GearRatio
        {
            // Read with GetFloat under "gearRatio"; the default is 1f.
            get { return GetFloat("gearRatio"); }
            set { this["gearRatio"] = value; }
        }
        public bool AutoSetGearRatio
        {
            get { return GetBool("autoSetGearRatio"); }
            set { this["autoSetGearRatio"] = value; }
        }
        public string PluginEngineRPMSource
        {
            get { return GetString("pluginEngineRPMSource"); }
            set { this["pluginEngineRPMSource"] = value; }
        }
        public bool ControlOnEngineRPM
        {
            get { return GetBool("controlOnEngineRPM"); }
            set { this["controlOnEngineRPM"] = value; }
        }
        public string EgtChannelNames
        {
            get { return GetString("egtChannelNames"); }
            set { this["egtChannelNames"] = value; }
        }
        public int NumberOfEGTs
        {
            // An int count defaulting to 1; EgtChannelNames above holds the ':'-separated name
            // list.
            get { return GetInt("numberOfEGTs"); }
            set { this["numberOfEGTs"] = value; }
        }
        public string SetupString
        {
            get { return GetString("setupString"); }
            set { this["setupString"] = value; }
        }
        public float RollerCirc
        {
            get { return GetFloat("rollerCirc"); }
            set { this["rollerCirc"] = value; }
        }
        public string Pwm4ControlConfig
        {
            get { return GetString("pwm4ControlConfig"); }
            set { this["pwm4ControlConfig"] = value; }
        }
        public string Pwm3ControlConfig
        {
            get { return GetString("pwm3ControlConfig"); }
            set { this["pwm3ControlConfig"] = value; }
        }
        public string HotkeySettingsString
        {
            get { return GetString("hotkeySettingsString"); }
            set { this["hotkeySettingsString"] = value; }
        }
        public string Pwm2ControlConfig
        {
            get { return GetString("pwm2ControlConfig"); }
            set { this["pwm2ControlConfig"] = value; }
        }
        public string ThrControlConfig
        {
            get { return GetString("thrControlConfig"); }
            set { this["thrControlConfig"] = value; }
        }
        public string OutputSetupString
        {
            get { return GetString("outputSetupString"); }
            set { this["outputSetupString"] = value; }
        }
        public string HotkeySetupString
        {
            get { return GetString("hotkeySetupString"); }
            set { this["hotkeySetupString"] = value; }
        }
        public string ButtonSubnamesSetupString
        {
            get { return GetString("buttonSubnamesSetupString"); }
            set { this["buttonSubnamesSetupString"] = value; }
        }
        public string RpmChannelSetupString
        {
            get { return GetString("rpmChannelSetupString"); }
            set { this["rpmChannelSetupString"] = value; }
        }
        public bool RawLogIsBeingImported
        {
            get { return GetBool("rawLogIsBeingImported"); }
            // Unlike its neighbours, the setter goes through SetBool instead of the indexer, as
            // setBoolValue does.
            set { SetBool("rawLogIsBeingImported", value); }
        }
        public bool LiveResultsOn
        {
            get { return GetBool("liveResultsOn"); }
            set { this["liveResultsOn"] = value; }
        }
        public int PprDivider1
        {
            // Reads the first PPR divider; the default is 1.
            get { return GetInt("pprDivider1"); }
            set { this["pprDivider1"] = value; }
        }
        public bool SecondaryStepperEnabled
        {
            get { return GetBool("secondaryStepperEnabled"); }
            set { this["secondaryStepperEnabled"] = value; }
        }
        public int[] OutputChannelType
        {
            // Per-output int arrays read and written whole through the CallerMemberName array
            // helpers.
            get { return getIntArray(); }
            set { setIntArray(value); }
        }
        public int[] OutputChannelFunction
        {
            get { return getIntArray(); }
            set { setIntArray(value); }
        }
        public bool AverageOfAllChannelsCalculated
        {
            get { return GetBool("averageOfAllChannelsCalculated"); }
            set { this["averageOfAllChannelsCalculated"] = value; }
        }
        public int MaxAverageRPM
        {
            // The averaging bounds default to 7000 for the max and 5000 for the min.
            get { return GetInt("maxAverageRPM"); }
            set { this["maxAverageRPM"] = value; }
        }
        public int MinAverageRPM
        {
            get { return GetInt("minAverageRPM"); }
            set { this["minAverageRPM"] = value; }
        }
        public string ResultsVsXXXSel
        {
            get { return GetString("resultsVsXXXSel"); }
            set { this["resultsVsXXXSel"] = value; }
        }
        public string BaroPressureUnit
        {
            // Text unit name, default "millibar".
            get { return GetString("baroPressureUnit"); }
            set { this["baroPressureUnit"] = value; }
        }
        public string PowerSelection
        {
            get { return GetString("powerSelection"); }
            set { this["powerSelection"] = value; }
        }
        public string UnitSelection
        { 
            get { return GetString("UnitSelection"); }
            set { this["UnitSelection"] = value; }
        }
        public System.Drawing.Font MaxTorqueFont
        {
            // Falls back to mDefaultMaxPowerFont, the same fallback MaxPowerFont uses.
            get { return GetFont("maxTorqueFont", mDefaultMaxPowerFont); }
            set { SetFont("maxTorqueFont", value); }
        }
        public System.Drawing.Color MaxTorqueFontColor
        {
            // Casts the registered default to string ("Red", from Color.Name) and converts it with
            // ToColor. That fallback is built on every read, before GetColor runs.
            get { return GetColor("maxTorqueFontColor", ((string)Reader.GetDefaultValue("maxTorqueFontColor")).ToColor()); }
            set { SetColor("maxTorqueFontColor", value); }
        }
        public System.Drawing.Color MaxPowerFontColor
        {
            // Same scheme as MaxTorqueFontColor, with the "Blue" default.
            get { return GetColor("maxPowerFontColor", ((string)Reader.GetDefaultValue("maxPowerFontColor")).ToColor()); }
            set { SetColor("maxPowerFontColor", value); }
        }
        public System.Drawing.Font MaxPowerFont
        {
            get { return GetFont("maxPowerFont", mDefaultMaxPowerFont); }
            set { SetFont("maxPowerFont", value); }
        }
        public int PrintHeaderSplitterLocation 
        { 
            // From here, many properties read the raw stored object through the indexer and
            // convert it with the TryTo* extensions from IxvaTor.Shared.Extension, rather than
            // calling the typed Get* helpers of ConfigData.
            get { return this["printHeaderSplitterLocation"].TryToInt(); }
            set { this["printHeaderSplitterLocation"] = value; }
        }
        public System.Drawing.Color GaugePanelBackgroundColor
        {
            // new Color() is the default Color struct, whose IsEmpty is true. That is the fallback
            // here, not the (64, 64, 64) registered default.
            get { return GetColor("gaugePanelBackgroundColor", new System.Drawing.Color()); }
            set { SetColor("gaugePanelBackgroundColor", value); }
        }
        public System.Drawing.Font PrintHeaderFont
        {
            // Falls back to mDefaultPrinterHeaderFont, the same font the registered default was
            // serialized from.
            get { return GetFont("printHeaderFont", mDefaultPrinterHeaderFont); }
            set { SetFont("printHeaderFont", value); }
        }
        public string PrintHeaderText
        { 
            // Calls ToString on the stored object directly, so it relies on the entry holding a
            // non-null value.
            get { return this["printHeaderText"].ToString(); }
            set { this["printHeaderText"] = value; }
        }
        public bool PrintHeaderImageIsLeft
        {
            get { return this["printHeaderImageIsLeft"].TryToBool(false); }
            set { this["printHeaderImageIsLeft"] = value; }
        }
        public System.Drawing.Color PrintHeaderFontColor
        {
            // Falls back to an empty Color, not to mDefaultPrintHeaderFontColor.
            get { return GetColor("printHeaderFontColor", new System.Drawing.Color()); }
            set { SetColor("printHeaderFontColor", value); }
        }
        public string PrintHeaderImage
        { 
            get { return this["printHeaderImage"].ToString(); }
            set { this["printHeaderImage"] = value; }
        }
        public int PrintHeaderHeight
        { 
            get { return this["printHeaderHeight"].TryToInt(); }
            set { this["printHeaderHeight"] = value; }
        }
        public bool AutoSaveRun
        { 
            get { return this["autoSaveRun"].TryToBool(false); }
            set { this["autoSaveRun"] = value; }
        }
        public string ResultsSummaryTableVisibleData
        { 
            get { return this["resultsSummaryTableVisibleData"].ToString(); }
            set { this["resultsSummaryTableVisibleData"] = value; }
        }
        public string ResultsTabSetups
        { 
            get { return this["resultsTabSetups"].ToString(); }
            set { this["resultsTabSetups"] = value; }
        }
        public bool IsOptionsActive
        { 
            // Reads and writes the same "OptionsActive" entry as the OptionsActive property, but
            // converts through TryToBool(false) instead of GetBool. Both properties see every
            // write made by either.
            get { return this["OptionsActive"].TryToBool(false); }
            set { this["OptionsActive"] = value; }
        }
        public string BaseDirectoryPath
        { 
            // Reads and writes the "baseDirectory" key; the property name adds "Path".
            get { return this["baseDirectory"].ToString(); }
            set { this["baseDirectory"] = value; }
        }
        public string DataDirectoryPath
        { 
            // Maps to the "rawDataDirectory" entry.
            get { return this["rawDataDirectory"].ToString(); }
            set { this["rawDataDirectory"] = value; }
        }
        public int PulseDivider
        { 
            // Reads the "pulseDivider2" entry (default 0), not "pulseDivider" (default 2).
            get { return this["pulseDivider2"].TryToInt(); }
            set { this["pulseDivider2"] = value; }
        }
        public bool CalculatedFrictionalLossesCorrectionEnabled
        { 
            get { return this["calculatedFrictionalLossesCorrectionEnabled"].TryToBool(false); }
            set { this["calculatedFrictionalLossesCorrectionEnabled"] = value; }
        }
        public double FixedFrictionalLossesCorrectionFactor
        { 
            // TryToDouble is given 0 as its argument, while the registered default is 1.15.
            get { return this["fixedFrictionalLossesCorrectionFactor"].TryToDouble(0); }
            set { this["fixedFrictionalLossesCorrectionFactor"] = value; }
        }
        public bool FixedFrictionalLossesCorrectionEnabled
        { 
            get { return this["fixedFrictionalLossesCorrectionEnabled"].TryToBool(false); }
            set { this["fixedFrictionalLossesCorrectionEnabled"] = value; }
        }
        public int EngineRPMSourceIndex
        { 
            // The default of -1 lies outside any zero-based list index.
            get { return this["engineRPMSourceIndex"].TryToInt(); }
            set { this["engineRPMSourceIndex"] = value; }
        }
        public string DefaultLanguage 
        {
            get
            {
                // Returns the static mDefaultLanguage, so it always equals the registered
                // currentLanguage default.
                return mDefaultLanguage; 
            }
        }
        public string Language
        { 
            // Uses the "currentLanguage" key and returns the stored text through ToString.
            get { return this["currentLanguage"].ToString(); }
            set { this["currentLanguage"] = value; }
        }
        public string NewRunHotkey
        { 
            get { return this["newRunHotkey"].ToString(); }
            set { this["newRunHotkey"] = value; }
        }
        public int[] CustomColors
        {
            // Named keys with the generic base helpers; the default is an empty int array.
            get { return GetArray<int>("customColors"); }
            set { SetArray<int>("customColors", value); }
        }
        public bool PrintLandscape
        { 
            get { return this["printLandscape"].TryToBool(false); }
            set { this["printLandscape"] = value; }
        }
        public System.Drawing.Printing.PaperSize PaperSize
        { 
            // Every read deserializes the stored text through the shared XML helper, and every
            // write stores freshly serialized XML.
            get { return IxvaTor.Shared.IO.Serialization.Xml.XmlSerialization.Deserialize<System.Drawing.Printing.PaperSize>(this["paperSize"].ToString()); }
            set { this["paperSize"] = IxvaTor.Shared.IO.Serialization.Xml.XmlSerialization.Serialize(value); }
        }
        public System.Drawing.Printing.Margins PrintMargins
        { 
            get { return this["printMargins"].TryToMargins(mDefaultPrintMargins); }
            // Stores value.ToString(), the same form as the registered default, and TryToMargins
            // parses it back with mDefaultPrintMargins as the fallback.
            set { this["printMargins"] = value.ToString(); }
        }
        public System.Drawing.Font LogoFont
        { 
            // The setter stores the Serialize extension's text, and the getter parses it with
            // TryToFont, falling back to mDefaultFont.
            get { return this["logoFont"].TryToFont(mDefaultFont); }
            set { this["logoFont"] = value.Serialize(); }
        }
        public bool EnvDataPluginAttached
        {
            get { return this["envDataPluginAttached"].TryToBool(false); }
            set { this["envDataPluginAttached"] = value; }
        }
        public bool AutoZeroLoadCell
        {
            get { return this["autoZeroLoadCell"].TryToBool(false); }
            set { this["autoZeroLoadCell"] = value; }
        }
        public System.Drawing.Color LogoColor
        {
            // Falls back to mDefaultLogoColor, the field the registered logoColor default came
            // from.
            get { return GetColor("logoColor", mDefaultLogoColor); }
            set { SetColor("logoColor", value); }
        }
        public int LogoVisible
        {
            // An int read with TryToInt; the registered default is 0.
            get { return this["logoVisible"].TryToInt(); }
            set { this["logoVisible"] = value; }
        }
        public System.Drawing.Point WindowLocation
        {
            // Point storage goes through GetPoint and SetPoint with the same key in both
            // accessors.
            get { return GetPoint("WindowLocation"); }
            set { SetPoint("WindowLocation", value); }
        }
        public System.Drawing.Size WindowSize
        {
            get { return this["WindowSize"].TryToSize(); }
            // Writes width and height joined by ';'. For a 1202 by 772 size the stored text is
            // "1202;772", which the getter parses with TryToSize.
            set { this["WindowSize"] = string.Format("{0};{1}", value.Width, value.Height); }
        }

        public bool WindowMaximized
        {
            get { return this["WindowMaximized"].TryToBool(false); }
            set { this["WindowMaximized"] = value; }
        }
        public bool ShowDataBeyondStartAndEnd 
        {
            get { return this["showDataBeyondStartAndEnd"].TryToBool(false); }
            set { this["showDataBeyondStartAndEnd"] = value; }
        }
        public bool ShowChannelLabels
        { 
            // Passes true to TryToBool, where the neighbouring flags pass false.
            get { return this["showChannelLabels"].TryToBool(true); }
            set { this["showChannelLabels"] = value; }
        }
        public string ResultsTableColumnWidths
        { 
            get { return this["resultsTableColumnWidths"].ToString(); }
            set { this["resultsTableColumnWidths"] = value; }
        }
        public string IpAddr
        {
            get { return this["IpAddr"].ToString(); }
            set { this["IpAddr"] = value; }
        }
        public bool UseEth
        {
            get { return this["UseEth"].TryToBool(false); }
            set { this["UseEth"] = value; }
        }
        public bool OverrideBrakeControlAfterRun
        {
            get { return this["OverrideBrakeControlAfterRun"].TryToBool(false); }
            set { this["OverrideBrakeControlAfterRun"] = value; }
        }
        public bool TurnOffBrakeUsingRPM
        {
            get { return this["TurnOffBrakeUsingRPM"].TryToBool(false); }
            set { this["TurnOffBrakeUsingRPM"] = value; }
        }
        public int GraphColorTheme
        {
            // The theme selections are stored as plain ints and read with TryToInt.
            get { return this["GraphColorTheme"].TryToInt(); }
            set { this["GraphColorTheme"] = value; }
        }
        public int PrintColorTheme
        { 
            get { return this["PrintColorTheme"].TryToInt(); }
            set { this["PrintColorTheme"] = value; }
        }
        public string ResultsTabSetups2
        {
            get { return this["ResultsTabSetups2"].ToString(); }
            set { this["ResultsTabSetups2"] = value; }
        }
        public bool UseHighPerformanceGraphics
        { 
            get { return this["UseHighPerformanceGraphics"].TryToBool(false); }
            set { this["UseHighPerformanceGraphics"] = value; }
        }
        public int SaveImageWidth
        { 
            get { return this["SaveImageWidth"].TryToInt(); }
            set { this["SaveImageWidth"] = value; }
        }
        public int SaveImageHeight
        { 
            get { return this["SaveImageHeight"].TryToInt(); }
            set { this["SaveImageHeight"] = value; }
        }
        public bool SaveImageUsePrintTheme
        { 
            get { return this["SaveImageUsePrintTheme"].TryToBool(false); }
            set { this["SaveImageUsePrintTheme"] = value; }
        }
        public int SaveImageElementScalePercent
        { 
            get { return this["SaveImageElementScalePercent"].TryToInt(); }
            set { this["SaveImageElementScalePercent"] = value; }
        }
        public int oMinTestRPM
        { 
            // The property names start with a lowercase o, matching their keys exactly. Each key
            // is still given as a literal.
            get { return this["oMinTestRPM"].TryToInt(); }
            set { this["oMinTestRPM"] = value; }
        }
        public int oMaxTestRPM
        { 
            get { return this["oMaxTestRPM"].TryToInt(); }
            set { this["oMaxTestRPM"] = value; }
        }
        public int oNumOfOsc
        { 
            get { return this["oNumOfOsc"].TryToInt(); }
            set { this["oNumOfOsc"] = value; }
        }
        public float oTestTime
        { 
            // The oscillation test time is read through TryToFloat; its registered default is 10.
            get { return this["oTestTime"].TryToFloat(); }
            set { this["oTestTime"] = value; }
        }
        public bool autoStartOscMode
        { 
            get { return this["autoStartOscMode"].TryToBool(false); }
            set { this["autoStartOscMode"] = value; }
        }
        public bool ShowReportsGenerator
        { 
            get { return this["ShowReportsGenerator"].TryToBool(false); }
            set { this["ShowReportsGenerator"] = value; }
        }
        #endregion

        #region PRIVATE HELPERS
        /// <summary>
        /// The array helpers below pass their CallerMemberName key to GetArray&lt;T&gt; or
        /// SetArray&lt;T&gt;. A caller may pass an explicit key as the last argument to override
        /// the member name.
        /// </summary>
        private int[] getIntArray([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetArray<int>(prop);
        }
        /// <summary>
        /// Stores the whole array under the caller's name; elements are not merged with any
        /// existing entry.
        /// </summary>
        private void setIntArray(int[] arr, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            SetArray<int>(prop, arr);
        }
        private double[] getDoubleArray([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetArray<double>(prop);
        }
        private void setDoubleArray(double[] arr, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            SetArray<double>(prop, arr);
        }
        private string[] getStringArray([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetArray<string>(prop);
        }
        private void setStringArray(string[] value, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            SetArray<string>(prop, value);
        }
        private bool[] getBoolArray([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetArray<bool>(prop);
        }
        private void setBoolArray(bool[] arr, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            SetArray<bool>(prop, arr);
        }
        /// <summary>
        /// The bool pair goes through GetBool and SetBool, while the int, double and string setters
        /// below write through the indexer.
        /// </summary>
        private bool getBoolValue([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetBool(prop);
        }
        private void setBoolValue(bool value, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            SetBool(prop, value);
        }
        /// <summary>
        /// Returns GetInt of the caller's name; used by every int property that passes no key.
        /// </summary>
        private int getIntValue([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetInt(prop);
        }
        /// <summary>
        /// Writes through the indexer, as the explicit-key properties do, rather than through a
        /// typed setter.
        /// </summary>
        private void setIntValue(int value, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            this[prop] = value;
        }
        /// <summary>
        /// Returns GetDouble of the caller's name.
        /// </summary>
        private double getDoubleValue([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetDouble(prop);
        }
        /// <summary>
        /// Stores the double through the indexer under the caller's name.
        /// </summary>
        private void setDoubleValue(double value, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            this[prop] = value;
        }
        /// <summary>
        /// Returns GetString of the caller's name.
        /// </summary>
        private string getStringValue([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            return GetString(prop);
        }
        /// <summary>
        /// Stores the string through the indexer under the caller's name.
        /// </summary>
        private void setStringValue(string value, [System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            this[prop] = value;
        }
        #endregion
    }
}
