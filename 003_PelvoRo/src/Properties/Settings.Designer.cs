#pragma warning disable 1591

namespace PelvoRo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "" +
        "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point MainFormLocation {
            get {
                return ((global::System.Drawing.Point)(this["MainFormLocation"]));
            }
            set {
                this["MainFormLocation"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoUpdate {
            get {
                return ((bool)(this["AutoUpdate"]));
            }
            set {
                this["AutoUpdate"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2008-08-05")]
        public global::System.DateTime clDate {
            get {
                return ((global::System.DateTime)(this["clDate"]));
            }
            set {
                this["clDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}{\\f1\\fswiss\\fprq2\\fcharset0 Calibri;}}\r\n\\viewkind4\\uc1\\pard\\ltr" +
            "par\\i\\f0\\fs18 Likely\\i0  = \\ldblquote More likely than not,\\rdblquote  i.e., more than 5" +
            "0%.  \\i Unlikely\\i0  = Less than 50%\\i\\f1\\fs22\\par\r\n}\r\n")]
        public string IPara1 {
            get {
                return ((string)(this["IPara1"]));
            }
            set {
                this["IPara1"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Probable\\i0  = \\ldblquote" +
            " More probable than not,\\rdblquote  i.e., more than 50%.  \\i Possible\\i0  = Less than" +
            " 50%\\i\\par\r\n}")]
        public string IPara2 {
            get {
                return ((string)(this["IPara2"]));
            }
            set {
                this["IPara2"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Probable\\i0  = There is a" +
            " \\ldblquote reasonable medical probability,\\rdblquote  i.e., greater than 50%.  \\i Possible" +
            "\\i0  = Less than 50%\\i\\par\r\n}\r\n")]
        public string IPara3 {
            get {
                return ((string)(this["IPara3"]));
            }
            set {
                this["IPara3"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Probable\\i0  = There is a" +
            " \\ldblquote reasonable probability,\\rdblquote  i.e., greater than 50%.  \\i Possible\\i0  =" +
            " Less than 50%\\i\\par\r\n}")]
        public string IPara4 {
            get {
                return ((string)(this["IPara4"]));
            }
            set {
                this["IPara4"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Probable\\i0  = \\ldblquote " +
            "Reasonably probable,\\rdblquote  i.e., more than 50%.  \\i Possible\\i0  = Less than 50%\\i" +
            "\\par\r\n}")]
        public string IPara5 {
            get {
                return ((string)(this["IPara5"]));
            }
            set {
                this["IPara5"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Probable\\i0  = There is a" +
            " \\ldblquote reasonable degree of medical probability,\\rdblquote  i.e., greater than 50%." +
            "  \\i Possible\\i0  = Less than 50%\\i\\par\r\n}")]
        public string IPara6 {
            get {
                return ((string)(this["IPara6"]));
            }
            set {
                this["IPara6"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Certain\\i0  = There is \\ld" +
            "blquote reasonable certainty,\\rdblquote  i.e., greater than 50%.  \\i Uncertain\\i0  = Les" +
            "s than 50%\\i\\par\r\n}")]
        public string IPara7 {
            get {
                return ((string)(this["IPara7"]));
            }
            set {
                this["IPara7"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Certain\\i0  = \\ldblquote Re" +
            "asonably certain,\\rdblquote  i.e., more than 50%.  \\i Uncertain\\i0  = Less than 50%\\i\\" +
            "par\r\n}")]
        public string IPara8 {
            get {
                return ((string)(this["IPara8"]));
            }
            set {
                this["IPara8"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Certain\\i0  = There is a" +
            " \\ldblquote reasonable medical certainty,\\rdblquote  i.e. greater than 50%.  \\i Uncertai" +
            "n\\i0  = Less than 50%\\i\\par\r\n}\r\n")]
        public string IPara9 {
            get {
                return ((string)(this["IPara9"]));
            }
            set {
                this["IPara9"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Certain\\i0  = There is a" +
            " \\ldblquote reasonable degree of medical certainty,\\rdblquote  i.e., greater than 50%. " +
            " \\i Uncertain\\i0  = Less than 50%\\i\\par\r\n}")]
        public string IPara10 {
            get {
                return ((string)(this["IPara10"]));
            }
            set {
                this["IPara10"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fprq2\\fcharse" +
            "t0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\ltrpar\\i\\f0\\fs18 Certain\\i0  = There is a" +
            " \\ldblquote reasonable degree of certainty,\\rdblquote  i.e., greater than 50%.  \\i Uncer" +
            "tain\\i0  = Less than 50%\\i\\par\r\n}\r\n")]
        public string IPara11 {
            get {
                return ((string)(this["IPara11"]));
            }
            set {
                this["IPara11"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Your answers should also take into account injury-related aggravations of any pre-ex" +
            "isting injury or underlying condition the patient may have.")]
        public string UPara0 {
            get {
                return ((string)(this["UPara0"]));
            }
            set {
                this["UPara0"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\ulnone\\tab\\ul")]
        public string RTF_tab {
            get {
                return ((string)(this["RTF_tab"]));
            }
            set {
                this["RTF_tab"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\ulnone  \\ul")]
        public string RTF_Space {
            get {
                return ((string)(this["RTF_Space"]));
            }
            set {
                this["RTF_Space"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx4320\\tab Frequency/number\\par\\pard\\li360\\f0\\fs18\\t" +
            "qc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\tx4320\\tab\\ul of evaluations\\ulno" +
            "ne\\tx7200\\tab\\ul Purpose of evaluation\\ulnone\\par\\par}")]
        public string ColHeader_Eval_Basic {
            get {
                return ((string)(this["ColHeader_Eval_Basic"]));
            }
            set {
                this["ColHeader_Eval_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx4140\\tab Frequency/number\\tqc\\tx9945\\tab CPT®\\tq" +
            "c\\tx10980\\tab Cost\\par\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]" +
            "\\ulnone\\tqc\\tx4140\\tab\\ul of evaluations\\ulnone\\tx5940\\tab\\ul Purpose of evaluat" +
            "ion\\ulnone\\tqc\\tx9945\\tab\\ul code(s)\\ulnone\\tqc\\tx10980\\tab\\ul per eval\\ulnone\\par\\par" +
            "} ")]
        public string ColHeader_Eval_CptCode {
            get {
                return ((string)(this["ColHeader_Eval_CptCode"]));
            }
            set {
                this["ColHeader_Eval_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx4320\\tab Frequency and\\par\\pard\\li360\\f0\\fs18\\" +
            "tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\tx4320\\tab\\ul duration of care\\" +
            "ulnone\\tx7200\\tab\\ul Purpose of routine care\\ulnone\\par\\par}")]
        public string ColHeader_RoutineCare_Basic {
            get {
                return ((string)(this["ColHeader_RoutineCare_Basic"]));
            }
            set {
                this["ColHeader_RoutineCare_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx4140\\tab Frequency and\\tqc\\tx9945\\tab CPT®\\tqc" +
            "\\tx10980\\tab Cost\\par\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\" +
            "ulnone\\tqc\\tx4140\\tab\\ul duration of care\\ulnone\\tx5940\\tab\\ul Purpose of routi" +
            "ne care\\ulnone\\tqc\\tx9945\\tab\\ul code(s)\\ulnone\\tqc\\tx10980\\tab\\ul per visit\\ulnone\\par" +
            "\\par} ")]
        public string ColHeader_RoutineCare_CptCode {
            get {
                return ((string)(this["ColHeader_RoutineCare_CptCode"]));
            }
            set {
                this["ColHeader_RoutineCare_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx3600\\tab Approx\\tqc\\tx10800\\tab Length of\\par\\p" +
            "ard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\tx3600\\tab\\ul" +
            " age\\ulnone\\tx5580\\tab\\ul # of procedures and purpose\\ulnone\\tqc\\tx10800\\tab\\ul " +
            "hospital stay\\ulnone\\par\\par}")]
        public string ColHeader_SurgeryProcedural_Basic {
            get {
                return ((string)(this["ColHeader_SurgeryProcedural_Basic"]));
            }
            set {
                this["ColHeader_SurgeryProcedural_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx3600\\tab Approx\\tqc\\tx8280\\tab Length of\\tqc\\" +
            "tx9585\\tab CPT®\\tqc\\tx10980\\tab Cost per\\par\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\ta" +
            "b\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\tx3600\\tab\\ul age\\ulnone\\tx4680\\tab\\ul # o" +
            "f procedures and purpose\\ulnone\\tqc\\tx8280\\tab\\ul hospital stay\\ulnone\\tqc\\tx9585\\t" +
            "ab\\ul code(s)\\ulnone\\tqc\\tx10980\\tab\\ul procedure\\ulnone\\par\\par}")]
        public string ColHeader_SurgeryProcedural_CptCode {
            get {
                return ((string)(this["ColHeader_SurgeryProcedural_CptCode"]));
            }
            set {
                this["ColHeader_SurgeryProcedural_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\" +
            "tx4320\\tab\\ul Frequency\\ulnone\\tx7560\\tab\\ul Purpose of testing\\ulnone\\par\\par}")]
        public string ColHeader_Diagnostic_Basic {
            get {
                return ((string)(this["ColHeader_Diagnostic_Basic"]));
            }
            set {
                this["ColHeader_Diagnostic_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx9945\\tab CPT®\\tqc\\tx10980\\tab Cost\\par\\pard\\" +
            "li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\tx4140\\tab\\ul Fr" +
            "equency\\ulnone\\tx6480\\tab\\ul Purpose of testing\\ulnone\\tqc\\tx9945\\tab\\ul code(s)\\" +
            "ulnone\\tqc\\tx10980\\tab\\ul per test\\ulnone\\par\\par} ")]
        public string ColHeader_Diagnostic_CptCode {
            get {
                return ((string)(this["ColHeader_Diagnostic_CptCode"]));
            }
            set {
                this["ColHeader_Diagnostic_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "400\\tab\\ulnone\\tx5580\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_Eval_Basic {
            get {
                return ((string)(this["Columns_Eval_Basic"]));
            }
            set {
                this["Columns_Eval_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "040\\tab\\ulnone\\tx5220\\tab\\ul \\tx9360\\tab\\ulnone\\tx9540\\tab\\ul \\tx10440\\tab\\ulno" +
            "ne\\tx10620\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_Eval_CptCode {
            get {
                return ((string)(this["Columns_Eval_CptCode"]));
            }
            set {
                this["Columns_Eval_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "400\\tab\\ulnone\\tx5580\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_RoutineCare_Basic {
            get {
                return ((string)(this["Columns_RoutineCare_Basic"]));
            }
            set {
                this["Columns_RoutineCare_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "040\\tab\\ulnone\\tx5220\\tab\\ul \\tx9360\\tab\\ulnone\\tx9540\\tab\\ul \\tx10440\\tab\\ulno" +
            "ne\\tx10620\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_RoutineCare_CptCode {
            get {
                return ((string)(this["Columns_RoutineCare_CptCode"]));
            }
            set {
                this["Columns_RoutineCare_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx3" +
            "960\\tab\\ulnone\\tx4140\\tab\\ul \\tx9900\\tab\\ulnone\\tx10080\\tab\\ul \\tx11520\\tab\\uln" +
            "one\\f0\\fs18")]
        public string Columns_SurgeryProcedural_Basic {
            get {
                return ((string)(this["Columns_SurgeryProcedural_Basic"]));
            }
            set {
                this["Columns_SurgeryProcedural_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx3" +
            "960\\tab\\ulnone\\tx4140\\tab\\ul \\tx7560\\tab\\ulnone\\tx7740\\tab\\ul \\tx9000\\tab\\ulnon" +
            "e\\tx9180\\tab\\ul \\tx10080\\tab\\ulnone\\tx10260\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18\r\n")]
        public string Columns_SurgeryProcedural_CptCode {
            get {
                return ((string)(this["Columns_SurgeryProcedural_CptCode"]));
            }
            set {
                this["Columns_SurgeryProcedural_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "400\\tab\\ulnone\\tx5580\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_Diagnostic_Basic {
            get {
                return ((string)(this["Columns_Diagnostic_Basic"]));
            }
            set {
                this["Columns_Diagnostic_Basic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "040\\tab\\ulnone\\tx5220\\tab\\ul \\tx9360\\tab\\ulnone\\tx9540\\tab\\ul \\tx10440\\tab\\ulno" +
            "ne\\tx10620\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_Diagnostic_CptCode {
            get {
                return ((string)(this["Columns_Diagnostic_CptCode"]));
            }
            set {
                this["Columns_Diagnostic_CptCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx4140\\tab Frequency/number\\tqc\\tx10800\\tab Cost\\p" +
            "ar\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\tx4140\\" +
            "tab\\ul of evaluations\\ulnone\\tx6300\\tab\\ul Purpose of evaluation\\ulnone\\tqc\\tx108" +
            "00\\tab\\ul per eval\\ulnone\\par\\par}")]
        public string ColHeader_Eval_BasicPlus {
            get {
                return ((string)(this["ColHeader_Eval_BasicPlus"]));
            }
            set {
                this["ColHeader_Eval_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx4140\\tab Frequency and\\tqc\\tx10800\\tab Cost\\" +
            "par\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\tx4140" +
            "\\tab\\ul duration of care\\ulnone\\tx6300\\tab\\ul Purpose of routine care\\ulnone\\tqc\\t" +
            "x10800\\tab\\ul per visit\\ulnone\\par\\par}")]
        public string ColHeader_RoutineCare_BasicPlus {
            get {
                return ((string)(this["ColHeader_RoutineCare_BasicPlus"]));
            }
            set {
                this["ColHeader_RoutineCare_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx3600\\tab Approx\\tqc\\tx9000\\tab Length of\\tqc\\" +
            "tx10620\\tab Cost per\\par\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol" +
            "1%]\\ulnone\\tqc\\tx3600\\tab\\ul age\\ulnone\\tx4860\\tab\\ul # of procedures and purpos" +
            "e\\ulnone\\tqc\\tx9000\\tab\\ul hospital stay\\ulnone\\tqc\\tx10620\\tab\\ul procedure\\ulnone\\par" +
            "\\par}")]
        public string ColHeader_SurgeryProcedural_BasicPlus {
            get {
                return ((string)(this["ColHeader_SurgeryProcedural_BasicPlus"]));
            }
            set {
                this["ColHeader_SurgeryProcedural_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx2730\\tab\\ul [%specialHeaderCol1%]\\ulnone\\tqc\\" +
            "tx4140\\tab\\ul Frequency\\ulnone\\tx6840\\tab\\ul Purpose of testing\\ulnone\\tqc\\tx10800" +
            "\\tab\\ul Cost per test\\ulnone\\par\\par}")]
        public string ColHeader_Diagnostic_BasicPlus {
            get {
                return ((string)(this["ColHeader_Diagnostic_BasicPlus"]));
            }
            set {
                this["ColHeader_Diagnostic_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "040\\tab\\ulnone\\tx5220\\tab\\ul \\tx9900\\tab\\ulnone\\tx10080\\tab\\ul \\tx11520\\tab\\uln" +
            "one\\f0\\fs18")]
        public string Columns_Eval_BasicPlus {
            get {
                return ((string)(this["Columns_Eval_BasicPlus"]));
            }
            set {
                this["Columns_Eval_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "040\\tab\\ulnone\\tx5220\\tab\\ul \\tx9900\\tab\\ulnone\\tx10080\\tab\\ul \\tx11520\\tab\\uln" +
            "one\\f0\\fs18")]
        public string Columns_RoutineCare_BasicPlus {
            get {
                return ((string)(this["Columns_RoutineCare_BasicPlus"]));
            }
            set {
                this["Columns_RoutineCare_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx3" +
            "960\\tab\\ulnone\\tx4140\\tab\\ul \\tx8280\\tab\\ulnone\\tx8460\\tab\\ul \\tx9720\\tab\\ulnon" +
            "e\\tx9900\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_SurgeryProcedural_BasicPlus {
            get {
                return ((string)(this["Columns_SurgeryProcedural_BasicPlus"]));
            }
            set {
                this["Columns_SurgeryProcedural_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx5" +
            "040\\tab\\ulnone\\tx5220\\tab\\ul \\tx9900\\tab\\ulnone\\tx10080\\tab\\ul \\tx11520\\tab\\uln" +
            "one\\f0\\fs18")]
        public string Columns_Diagnostic_BasicPlus {
            get {
                return ((string)(this["Columns_Diagnostic_BasicPlus"]));
            }
            set {
                this["Columns_Diagnostic_BasicPlus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs8\\ul \\tx11520\\tab\\ulnone\\f0\\fs18\\par")]
        public string Column_Underline {
            get {
                return ((string)(this["Column_Underline"]));
            }
            set {
                this["Column_Underline"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs8\\ul\\tx3420\\tab\\ulnone\\tx3600\\tab\\ul \\tx4680\\tab\\ul" +
            "none\\tx4860\\tab\\ul \\tx5940\\tab\\ulnone\\tx6120\\tab\\ul \\tx8280\\tab\\ulnone\\tx8460" +
            "\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18\\par")]
        public string Columns_Medication {
            get {
                return ((string)(this["Columns_Medication"]));
            }
            set {
                this["Columns_Medication"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2520\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx2880\\tab\\ul \\tx3" +
            "600\\tab\\ulnone\\tx3960\\tab\\ul \\tx4680\\tab\\ulnone\\tx5040\\tab\\ul \\tx9540\\tab\\ulno" +
            "ne\\tx9900\\tab\\ul \\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_AssistiveTechnology {
            get {
                return ((string)(this["Columns_AssistiveTechnology"]));
            }
            set {
                this["Columns_AssistiveTechnology"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\fs18\\tqc\\tx3780\\tab\\fs24\\u9744\\uln" +
            "one\\fs18\\tqc\\tx5220\\tab\\fs24\\u9744\\ulnone\\fs18\\tqc\\tx6660\\tab\\fs24\\u9744\\ulnone" +
            "\\fs18\\tqc\\tx8100\\tab\\fs24\\u9744\\ulnone\\fs18\\tqc\\tx9540\\tab\\fs24\\u9744\\ulnone\\f" +
            "s18\\tqc\\tx10980\\tab\\fs24\\u9744\\ulnone\\fs18")]
        public string Columns_ADL {
            get {
                return ((string)(this["Columns_ADL"]));
            }
            set {
                this["Columns_ADL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2520\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx4" +
            "320\\tab\\ulnone\\tx4680\\tab\\ul \\tx5760\\tab\\ulnone\\tx6120\\tab\\ul \\tx7920\\tab\\uln" +
            "one\\tx8280\\tab\\ul\\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_PersonalAssistance {
            get {
                return ((string)(this["Columns_PersonalAssistance"]));
            }
            set {
                this["Columns_PersonalAssistance"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2520\\tab\\fs24\\u9744\\ulnone\\fs18\\f0\\fs8\\tx3240\\tab\\ul \\tx4" +
            "320\\tab\\ulnone\\tx4680\\tab\\ul \\tx5760\\tab\\ulnone\\tx6120\\tab\\ul\\tx11520\\tab\\uln" +
            "one\\f0\\fs18")]
        public string Columns_FacilityBasedLiving {
            get {
                return ((string)(this["Columns_FacilityBasedLiving"]));
            }
            set {
                this["Columns_FacilityBasedLiving"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\fs24\\u9744\\ulnone\\tqc\\tx3600\\tab\\fs24\\u9744\\ulnone\\tqc" +
            "\\tx4500\\tab\\fs24\\u9744\\ulnone\\f0\\fs8\\tx5040\\tab\\ul\\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_Complications {
            get {
                return ((string)(this["Columns_Complications"]));
            }
            set {
                this["Columns_Complications"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2520\\tab\\fs24\\u9744\\ulnone\\f0\\fs8\\tx3600\\tab\\ul\\tx11520\\tab\\ul" +
            "none\\f0\\fs18")]
        public string Columns_PosturalFunctioning {
            get {
                return ((string)(this["Columns_PosturalFunctioning"]));
            }
            set {
                this["Columns_PosturalFunctioning"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs8\\ul \\tx2340\\tab\\ulnone\\f0\\fs18")]
        public string Short_Underline {
            get {
                return ((string)(this["Short_Underline"]));
            }
            set {
                this["Short_Underline"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\pard\\li360\\f0\\fs18\\tqc\\tx6800\\tab Notes/Comments\\par")]
        public string ColHeader_CheckList {
            get {
                return ((string)(this["ColHeader_CheckList"]));
            }
            set {
                this["ColHeader_CheckList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\tqc\\tx2700\\tab\\sl360\\ulnone\\f0\\fs8\\ul\\tx11520\\tab\\ulnone\\f0\\fs18")]
        public string Columns_CheckList {
            get {
                return ((string)(this["Columns_CheckList"]));
            }
            set {
                this["Columns_CheckList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Listed below are treatment and service options for [%AgeSwitch_AnToA%] [%patientage" +
            "range%] [%patientgender%] diagnosed with the condition(s) named above.")]
        public string CheckList_Instructions_Value {
            get {
                return ((string)(this["CheckList_Instructions_Value"]));
            }
            set {
                this["CheckList_Instructions_Value"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_WEBSERVICE_KEY")]
        public string webserviceKey {
            get {
                return ((string)(this["webserviceKey"]));
            }
            set {
                this["webserviceKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://webservice.formsvendor.example/CALSARIXFormsWebservice.asmx")]
        public string PelvoRo_localhost_webservice_WebServices {
            get {
                return ((string)(this["PelvoRo_localhost_webservice_WebServices"]));
            }
        }
    }
}
