namespace CustomConnEditor {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, altere o arquivo .ResX e execute novamente o ResGen
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorMsg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMsg() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CustomConnEditor.ErrorMsg", typeof(ErrorMsg).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Err0001 {
            get {
                return ResourceManager.GetString("Err0001", resourceCulture);
            }
        }
        
        internal static string Err0002 {
            get {
                return ResourceManager.GetString("Err0002", resourceCulture);
            }
        }
        
        internal static string Err0003 {
            get {
                return ResourceManager.GetString("Err0003", resourceCulture);
            }
        }
        
        internal static string Err0004 {
            get {
                return ResourceManager.GetString("Err0004", resourceCulture);
            }
        }
        
        internal static string Err0005 {
            get {
                return ResourceManager.GetString("Err0005", resourceCulture);
            }
        }
        
        internal static string Err0006 {
            get {
                return ResourceManager.GetString("Err0006", resourceCulture);
            }
        }
        
        internal static string Err0007 {
            get {
                return ResourceManager.GetString("Err0007", resourceCulture);
            }
        }
        
        internal static string Err0008 {
            get {
                return ResourceManager.GetString("Err0008", resourceCulture);
            }
        }
        
        internal static string Err0009 {
            get {
                return ResourceManager.GetString("Err0009", resourceCulture);
            }
        }
        
        internal static string Err0010 {
            get {
                return ResourceManager.GetString("Err0010", resourceCulture);
            }
        }
        
        internal static string Err0011 {
            get {
                return ResourceManager.GetString("Err0011", resourceCulture);
            }
        }
        
        internal static string Err0012 {
            get {
                return ResourceManager.GetString("Err0012", resourceCulture);
            }
        }
        
        internal static string Err0013 {
            get {
                return ResourceManager.GetString("Err0013", resourceCulture);
            }
        }
        
        internal static string Err0014 {
            get {
                return ResourceManager.GetString("Err0014", resourceCulture);
            }
        }
        
        internal static string Err0015 {
            get {
                return ResourceManager.GetString("Err0015", resourceCulture);
            }
        }
        
        internal static string Err0016 {
            get {
                return ResourceManager.GetString("Err0016", resourceCulture);
            }
        }
        
        internal static string Err0017 {
            get {
                return ResourceManager.GetString("Err0017", resourceCulture);
            }
        }
        
        internal static string Err0018 {
            get {
                return ResourceManager.GetString("Err0018", resourceCulture);
            }
        }
        
        internal static string Err0019 {
            get {
                return ResourceManager.GetString("Err0019", resourceCulture);
            }
        }
        
        internal static string Err0020 {
            get {
                return ResourceManager.GetString("Err0020", resourceCulture);
            }
        }
        
        internal static string Err0021 {
            get {
                return ResourceManager.GetString("Err0021", resourceCulture);
            }
        }
        
        internal static string Err0031 {
            get {
                return ResourceManager.GetString("Err0031", resourceCulture);
            }
        }
        
        internal static string Err0033 {
            get {
                return ResourceManager.GetString("Err0033", resourceCulture);
            }
        }
        
        internal static string Err0034 {
            get {
                return ResourceManager.GetString("Err0034", resourceCulture);
            }
        }
        
        internal static string Err0035 {
            get {
                return ResourceManager.GetString("Err0035", resourceCulture);
            }
        }
        
        internal static string Err0036 {
            get {
                return ResourceManager.GetString("Err0036", resourceCulture);
            }
        }
        
        internal static string Err0040 {
            get {
                return ResourceManager.GetString("Err0040", resourceCulture);
            }
        }
        
        internal static string Err0041 {
            get {
                return ResourceManager.GetString("Err0041", resourceCulture);
            }
        }
        
        internal static string Err0042 {
            get {
                return ResourceManager.GetString("Err0042", resourceCulture);
            }
        }
        
        internal static string Err0043 {
            get {
                return ResourceManager.GetString("Err0043", resourceCulture);
            }
        }
        
        internal static string Err0044 {
            get {
                return ResourceManager.GetString("Err0044", resourceCulture);
            }
        }
        
        internal static string Err0045 {
            get {
                return ResourceManager.GetString("Err0045", resourceCulture);
            }
        }
        
        internal static string Err0046 {
            get {
                return ResourceManager.GetString("Err0046", resourceCulture);
            }
        }
        
        internal static string Err0050 {
            get {
                return ResourceManager.GetString("Err0050", resourceCulture);
            }
        }
        
        internal static string Err0051 {
            get {
                return ResourceManager.GetString("Err0051", resourceCulture);
            }
        }
        
        internal static string Err0052 {
            get {
                return ResourceManager.GetString("Err0052", resourceCulture);
            }
        }
        
        internal static string Err0053 {
            get {
                return ResourceManager.GetString("Err0053", resourceCulture);
            }
        }
        
        internal static string Err0054 {
            get {
                return ResourceManager.GetString("Err0054", resourceCulture);
            }
        }
        
        internal static string Err0055 {
            get {
                return ResourceManager.GetString("Err0055", resourceCulture);
            }
        }
        
        internal static string Err0056 {
            get {
                return ResourceManager.GetString("Err0056", resourceCulture);
            }
        }
        
        internal static string Err0057 {
            get {
                return ResourceManager.GetString("Err0057", resourceCulture);
            }
        }
        
        internal static string Err0058 {
            get {
                return ResourceManager.GetString("Err0058", resourceCulture);
            }
        }
        
        internal static string Err0059 {
            get {
                return ResourceManager.GetString("Err0059", resourceCulture);
            }
        }
        
        internal static string Err0060 {
            get {
                return ResourceManager.GetString("Err0060", resourceCulture);
            }
        }
        
        internal static string Err0061 {
            get {
                return ResourceManager.GetString("Err0061", resourceCulture);
            }
        }
        
        internal static string Err0062 {
            get {
                return ResourceManager.GetString("Err0062", resourceCulture);
            }
        }
        
        internal static string Err0063 {
            get {
                return ResourceManager.GetString("Err0063", resourceCulture);
            }
        }
        
        internal static string Err0064 {
            get {
                return ResourceManager.GetString("Err0064", resourceCulture);
            }
        }
        
        internal static string Err0065 {
            get {
                return ResourceManager.GetString("Err0065", resourceCulture);
            }
        }
        
        internal static string Err0066 {
            get {
                return ResourceManager.GetString("Err0066", resourceCulture);
            }
        }
        
        internal static string Err0067 {
            get {
                return ResourceManager.GetString("Err0067", resourceCulture);
            }
        }
        
        internal static string Err0068 {
            get {
                return ResourceManager.GetString("Err0068", resourceCulture);
            }
        }
        
        internal static string Err0069 {
            get {
                return ResourceManager.GetString("Err0069", resourceCulture);
            }
        }
        
        internal static string Err0070 {
            get {
                return ResourceManager.GetString("Err0070", resourceCulture);
            }
        }
        
        internal static string Err0071 {
            get {
                return ResourceManager.GetString("Err0071", resourceCulture);
            }
        }
        
        internal static string Err0072 {
            get {
                return ResourceManager.GetString("Err0072", resourceCulture);
            }
        }
        
        internal static string Err0073 {
            get {
                return ResourceManager.GetString("Err0073", resourceCulture);
            }
        }
        
        internal static string Err0074 {
            get {
                return ResourceManager.GetString("Err0074", resourceCulture);
            }
        }
        
        internal static string Err0075 {
            get {
                return ResourceManager.GetString("Err0075", resourceCulture);
            }
        }
        
        internal static string Err0076 {
            get {
                return ResourceManager.GetString("Err0076", resourceCulture);
            }
        }
        
        internal static string Err0077 {
            get {
                return ResourceManager.GetString("Err0077", resourceCulture);
            }
        }
        
        internal static string Lit0001 {
            get {
                return ResourceManager.GetString("Lit0001", resourceCulture);
            }
        }
        
        internal static string Lit0002 {
            get {
                return ResourceManager.GetString("Lit0002", resourceCulture);
            }
        }
        
        internal static string Lit0003 {
            get {
                return ResourceManager.GetString("Lit0003", resourceCulture);
            }
        }
        
        internal static string Lit0004 {
            get {
                return ResourceManager.GetString("Lit0004", resourceCulture);
            }
        }
        
        internal static string Lit0005 {
            get {
                return ResourceManager.GetString("Lit0005", resourceCulture);
            }
        }
        
        internal static string Lit0006 {
            get {
                return ResourceManager.GetString("Lit0006", resourceCulture);
            }
        }
        
        internal static string Lit0007 {
            get {
                return ResourceManager.GetString("Lit0007", resourceCulture);
            }
        }
        
        internal static string Lit0008 {
            get {
                return ResourceManager.GetString("Lit0008", resourceCulture);
            }
        }
        
        internal static string Lit0009 {
            get {
                return ResourceManager.GetString("Lit0009", resourceCulture);
            }
        }
        
        internal static string Lit0010 {
            get {
                return ResourceManager.GetString("Lit0010", resourceCulture);
            }
        }
        
        internal static string Lit0011 {
            get {
                return ResourceManager.GetString("Lit0011", resourceCulture);
            }
        }
        
        internal static string Lit0012 {
            get {
                return ResourceManager.GetString("Lit0012", resourceCulture);
            }
        }
        
        internal static string Lit0013 {
            get {
                return ResourceManager.GetString("Lit0013", resourceCulture);
            }
        }
        
        internal static string Lit0014 {
            get {
                return ResourceManager.GetString("Lit0014", resourceCulture);
            }
        }
        
        internal static string Lit0015 {
            get {
                return ResourceManager.GetString("Lit0015", resourceCulture);
            }
        }
        
        internal static string Lit0016 {
            get {
                return ResourceManager.GetString("Lit0016", resourceCulture);
            }
        }
        
        internal static string Lit0017 {
            get {
                return ResourceManager.GetString("Lit0017", resourceCulture);
            }
        }
        
        internal static string Lit0018 {
            get {
                return ResourceManager.GetString("Lit0018", resourceCulture);
            }
        }
        
        internal static string Lit0019 {
            get {
                return ResourceManager.GetString("Lit0019", resourceCulture);
            }
        }
        
        internal static string Lit0020 {
            get {
                return ResourceManager.GetString("Lit0020", resourceCulture);
            }
        }
        
        internal static string Lit0021 {
            get {
                return ResourceManager.GetString("Lit0021", resourceCulture);
            }
        }
        
        internal static string Lit0022 {
            get {
                return ResourceManager.GetString("Lit0022", resourceCulture);
            }
        }
        
        internal static string Lit0023 {
            get {
                return ResourceManager.GetString("Lit0023", resourceCulture);
            }
        }
        
        internal static string Lit0024 {
            get {
                return ResourceManager.GetString("Lit0024", resourceCulture);
            }
        }
        
        internal static string Lit0025 {
            get {
                return ResourceManager.GetString("Lit0025", resourceCulture);
            }
        }
        
        internal static string Lit0026 {
            get {
                return ResourceManager.GetString("Lit0026", resourceCulture);
            }
        }
        
        internal static string Lit0027 {
            get {
                return ResourceManager.GetString("Lit0027", resourceCulture);
            }
        }
        
        internal static string Lit0028 {
            get {
                return ResourceManager.GetString("Lit0028", resourceCulture);
            }
        }
        
        internal static string Lit0029 {
            get {
                return ResourceManager.GetString("Lit0029", resourceCulture);
            }
        }
        
        internal static string Lit0030 {
            get {
                return ResourceManager.GetString("Lit0030", resourceCulture);
            }
        }
        
        internal static string Lit0031 {
            get {
                return ResourceManager.GetString("Lit0031", resourceCulture);
            }
        }
        
        internal static string Lit0032 {
            get {
                return ResourceManager.GetString("Lit0032", resourceCulture);
            }
        }
        
        internal static string Lit0033 {
            get {
                return ResourceManager.GetString("Lit0033", resourceCulture);
            }
        }
        
        internal static string Lit0034 {
            get {
                return ResourceManager.GetString("Lit0034", resourceCulture);
            }
        }
        
        internal static string Lit0035 {
            get {
                return ResourceManager.GetString("Lit0035", resourceCulture);
            }
        }
        
        internal static string Lit0036 {
            get {
                return ResourceManager.GetString("Lit0036", resourceCulture);
            }
        }
        
        internal static string Lit0037 {
            get {
                return ResourceManager.GetString("Lit0037", resourceCulture);
            }
        }
        
        internal static string Lit0038 {
            get {
                return ResourceManager.GetString("Lit0038", resourceCulture);
            }
        }
        
        internal static string Lit0039 {
            get {
                return ResourceManager.GetString("Lit0039", resourceCulture);
            }
        }
        
        internal static string Lit0040 {
            get {
                return ResourceManager.GetString("Lit0040", resourceCulture);
            }
        }
        
        internal static string Lit0041 {
            get {
                return ResourceManager.GetString("Lit0041", resourceCulture);
            }
        }
        
        internal static string Lit0042 {
            get {
                return ResourceManager.GetString("Lit0042", resourceCulture);
            }
        }
        
        internal static string Lit0043 {
            get {
                return ResourceManager.GetString("Lit0043", resourceCulture);
            }
        }
        
        internal static string Lit0044 {
            get {
                return ResourceManager.GetString("Lit0044", resourceCulture);
            }
        }
        
        internal static string Lit0045 {
            get {
                return ResourceManager.GetString("Lit0045", resourceCulture);
            }
        }
        
        internal static string Lit0046 {
            get {
                return ResourceManager.GetString("Lit0046", resourceCulture);
            }
        }
        
        internal static string Lit0047 {
            get {
                return ResourceManager.GetString("Lit0047", resourceCulture);
            }
        }
        
        internal static string Lit0048 {
            get {
                return ResourceManager.GetString("Lit0048", resourceCulture);
            }
        }
        
        internal static string Lit0049 {
            get {
                return ResourceManager.GetString("Lit0049", resourceCulture);
            }
        }
        
        internal static string Lit0050 {
            get {
                return ResourceManager.GetString("Lit0050", resourceCulture);
            }
        }
        
        internal static string Lit0051 {
            get {
                return ResourceManager.GetString("Lit0051", resourceCulture);
            }
        }
        
        internal static string Lit0052 {
            get {
                return ResourceManager.GetString("Lit0052", resourceCulture);
            }
        }
        
        internal static string Lit0053 {
            get {
                return ResourceManager.GetString("Lit0053", resourceCulture);
            }
        }
        
        internal static string Lit0054 {
            get {
                return ResourceManager.GetString("Lit0054", resourceCulture);
            }
        }
        
        internal static string Lit0055 {
            get {
                return ResourceManager.GetString("Lit0055", resourceCulture);
            }
        }
        
        internal static string Lit0056 {
            get {
                return ResourceManager.GetString("Lit0056", resourceCulture);
            }
        }
        
        internal static string Lit0057 {
            get {
                return ResourceManager.GetString("Lit0057", resourceCulture);
            }
        }
        
        internal static string Lit0058 {
            get {
                return ResourceManager.GetString("Lit0058", resourceCulture);
            }
        }
        
        internal static string Lit0059 {
            get {
                return ResourceManager.GetString("Lit0059", resourceCulture);
            }
        }
        
        internal static string Lit0060 {
            get {
                return ResourceManager.GetString("Lit0060", resourceCulture);
            }
        }
        
        internal static string Lit0061 {
            get {
                return ResourceManager.GetString("Lit0061", resourceCulture);
            }
        }
        
        internal static string Lit0062 {
            get {
                return ResourceManager.GetString("Lit0062", resourceCulture);
            }
        }
        
        internal static string Lit0063 {
            get {
                return ResourceManager.GetString("Lit0063", resourceCulture);
            }
        }
        
        internal static string Lit0064 {
            get {
                return ResourceManager.GetString("Lit0064", resourceCulture);
            }
        }
        
        internal static string Lit0065 {
            get {
                return ResourceManager.GetString("Lit0065", resourceCulture);
            }
        }
        
        internal static string Lit0066 {
            get {
                return ResourceManager.GetString("Lit0066", resourceCulture);
            }
        }
        
        internal static string Lit0067 {
            get {
                return ResourceManager.GetString("Lit0067", resourceCulture);
            }
        }
        
        internal static string Lit0068 {
            get {
                return ResourceManager.GetString("Lit0068", resourceCulture);
            }
        }
        
        internal static string Lit0069 {
            get {
                return ResourceManager.GetString("Lit0069", resourceCulture);
            }
        }
        
        internal static string Lit0070 {
            get {
                return ResourceManager.GetString("Lit0070", resourceCulture);
            }
        }
        
        internal static string Lit0071 {
            get {
                return ResourceManager.GetString("Lit0071", resourceCulture);
            }
        }
        
        internal static string Lit0072 {
            get {
                return ResourceManager.GetString("Lit0072", resourceCulture);
            }
        }
        
        internal static string Lit0073 {
            get {
                return ResourceManager.GetString("Lit0073", resourceCulture);
            }
        }
        
        internal static string Lit0074 {
            get {
                return ResourceManager.GetString("Lit0074", resourceCulture);
            }
        }
        
        internal static string Lit0075 {
            get {
                return ResourceManager.GetString("Lit0075", resourceCulture);
            }
        }
        
        internal static string Lit0076 {
            get {
                return ResourceManager.GetString("Lit0076", resourceCulture);
            }
        }
        
        internal static string Lit0077 {
            get {
                return ResourceManager.GetString("Lit0077", resourceCulture);
            }
        }
        
        internal static string Lit0078 {
            get {
                return ResourceManager.GetString("Lit0078", resourceCulture);
            }
        }
        
        internal static string Lit0079 {
            get {
                return ResourceManager.GetString("Lit0079", resourceCulture);
            }
        }
        
        internal static string Lit0080 {
            get {
                return ResourceManager.GetString("Lit0080", resourceCulture);
            }
        }
        
        internal static string Lit0081 {
            get {
                return ResourceManager.GetString("Lit0081", resourceCulture);
            }
        }
        
        internal static string Lit0082 {
            get {
                return ResourceManager.GetString("Lit0082", resourceCulture);
            }
        }
        
        internal static string Lit0084 {
            get {
                return ResourceManager.GetString("Lit0084", resourceCulture);
            }
        }
        
        internal static string Lit0085 {
            get {
                return ResourceManager.GetString("Lit0085", resourceCulture);
            }
        }
        
        internal static string Lit0086 {
            get {
                return ResourceManager.GetString("Lit0086", resourceCulture);
            }
        }
        
        internal static string Lit0087 {
            get {
                return ResourceManager.GetString("Lit0087", resourceCulture);
            }
        }
        
        internal static string Lit0088 {
            get {
                return ResourceManager.GetString("Lit0088", resourceCulture);
            }
        }
        
        internal static string Lit0089 {
            get {
                return ResourceManager.GetString("Lit0089", resourceCulture);
            }
        }
        
        internal static string Lit0090 {
            get {
                return ResourceManager.GetString("Lit0090", resourceCulture);
            }
        }
        
        internal static string Lit0091 {
            get {
                return ResourceManager.GetString("Lit0091", resourceCulture);
            }
        }
        
        internal static string Lit0092 {
            get {
                return ResourceManager.GetString("Lit0092", resourceCulture);
            }
        }
        
        internal static string Lit0093 {
            get {
                return ResourceManager.GetString("Lit0093", resourceCulture);
            }
        }
        
        internal static string Lit0094 {
            get {
                return ResourceManager.GetString("Lit0094", resourceCulture);
            }
        }
        
        internal static string Lit0095 {
            get {
                return ResourceManager.GetString("Lit0095", resourceCulture);
            }
        }
        
        internal static string Lit0096 {
            get {
                return ResourceManager.GetString("Lit0096", resourceCulture);
            }
        }
        
        internal static string Lit0097 {
            get {
                return ResourceManager.GetString("Lit0097", resourceCulture);
            }
        }
        
        internal static string Lit0098 {
            get {
                return ResourceManager.GetString("Lit0098", resourceCulture);
            }
        }
        
        internal static string Lit0099 {
            get {
                return ResourceManager.GetString("Lit0099", resourceCulture);
            }
        }
        
        internal static string Lit0100 {
            get {
                return ResourceManager.GetString("Lit0100", resourceCulture);
            }
        }
        
        internal static string Lit0101 {
            get {
                return ResourceManager.GetString("Lit0101", resourceCulture);
            }
        }
        
        internal static string Lit0102 {
            get {
                return ResourceManager.GetString("Lit0102", resourceCulture);
            }
        }
        
        internal static string Lit0103 {
            get {
                return ResourceManager.GetString("Lit0103", resourceCulture);
            }
        }

        internal static string Lit0104 {
            get {
                return ResourceManager.GetString("Lit0104", resourceCulture);
            }
        }

        internal static string Lit0105 {
            get {
                return ResourceManager.GetString("Lit0105", resourceCulture);
            }
        }

        internal static string Lit0106 {
            get {
                return ResourceManager.GetString("Lit0106", resourceCulture);
            }
        }

        internal static string Lit0107 {
            get {
                return ResourceManager.GetString("Lit0107", resourceCulture);
            }
        }

        internal static string Lit0108 {
            get {
                return ResourceManager.GetString("Lit0108", resourceCulture);
            }
        }

        internal static string Lit0109 {
            get {
                return ResourceManager.GetString("Lit0109", resourceCulture);
            }
        }

        internal static string Lit0110 {
            get {
                return ResourceManager.GetString("Lit0110", resourceCulture);
            }
        }

        internal static string Lit0111 {
            get {
                return ResourceManager.GetString("Lit0111", resourceCulture);
            }
        }

        internal static string Lit0112 {
            get {
                return ResourceManager.GetString("Lit0112", resourceCulture);
            }
        }

        internal static string Lit0113 {
            get {
                return ResourceManager.GetString("Lit0113", resourceCulture);
            }
        }

        internal static string Lit0114 {
            get {
                return ResourceManager.GetString("Lit0114", resourceCulture);
            }
        }

        internal static string Lit0115 {
            get {
                return ResourceManager.GetString("Lit0115", resourceCulture);
            }
        }

        internal static string Lit0116 {
            get {
                return ResourceManager.GetString("Lit0116", resourceCulture);
            }
        }

        internal static string Lit0117 {
            get {
                return ResourceManager.GetString("Lit0117", resourceCulture);
            }
        }

        internal static string Lit0118 {
            get {
                return ResourceManager.GetString("Lit0118", resourceCulture);
            }
        }

        internal static string Lit0119 {
            get {
                return ResourceManager.GetString("Lit0119", resourceCulture);
            }
        }

        internal static string Lit0120 {
            get {
                return ResourceManager.GetString("Lit0120", resourceCulture);
            }
        }

        internal static string Msg0001 {
            get {
                return ResourceManager.GetString("Msg0001", resourceCulture);
            }
        }

        internal static string Msg0002 {
            get {
                return ResourceManager.GetString("Msg0002", resourceCulture);
            }
        }

        internal static string Msg0003 {
            get {
                return ResourceManager.GetString("Msg0003", resourceCulture);
            }
        }

        internal static string Msg0004 {
            get {
                return ResourceManager.GetString("Msg0004", resourceCulture);
            }
        }

        internal static string Msg0005 {
            get {
                return ResourceManager.GetString("Msg0005", resourceCulture);
            }
        }

        internal static string Msg0006 {
            get {
                return ResourceManager.GetString("Msg0006", resourceCulture);
            }
        }

        internal static string Msg0007 {
            get {
                return ResourceManager.GetString("Msg0007", resourceCulture);
            }
        }

        internal static string Msg0008 {
            get {
                return ResourceManager.GetString("Msg0008", resourceCulture);
            }
        }

        internal static string Msg0009 {
            get {
                return ResourceManager.GetString("Msg0009", resourceCulture);
            }
        }

        internal static string Msg0010 {
            get {
                return ResourceManager.GetString("Msg0010", resourceCulture);
            }
        }

        internal static string Msg0011 {
            get {
                return ResourceManager.GetString("Msg0011", resourceCulture);
            }
        }

        internal static string Msg0012 {
            get {
                return ResourceManager.GetString("Msg0012", resourceCulture);
            }
        }

        internal static string Msg0013 {
            get {
                return ResourceManager.GetString("Msg0013", resourceCulture);
            }
        }

        internal static string Msg0014 {
            get {
                return ResourceManager.GetString("Msg0014", resourceCulture);
            }
        }

        internal static string Msg0015 {
            get {
                return ResourceManager.GetString("Msg0015", resourceCulture);
            }
        }

        internal static string Msg0016 {
            get {
                return ResourceManager.GetString("Msg0016", resourceCulture);
            }
        }

        internal static string Msg0017 {
            get {
                return ResourceManager.GetString("Msg0017", resourceCulture);
            }
        }

        internal static string Msg0018 {
            get {
                return ResourceManager.GetString("Msg0018", resourceCulture);
            }
        }

        internal static string Msg0019 {
            get {
                return ResourceManager.GetString("Msg0019", resourceCulture);
            }
        }

        internal static string Msg0020 {
            get {
                return ResourceManager.GetString("Msg0020", resourceCulture);
            }
        }

        internal static string Msg0021 {
            get {
                return ResourceManager.GetString("Msg0021", resourceCulture);
            }
        }

        internal static string Refresh0001 {
            get {
                return ResourceManager.GetString("Refresh0001", resourceCulture);
            }
        }

        internal static string Refresh0002 {
            get {
                return ResourceManager.GetString("Refresh0002", resourceCulture);
            }
        }

        internal static string ToDelete0001 {
            get {
                return ResourceManager.GetString("ToDelete0001", resourceCulture);
            }
        }

        internal static string ToDelete0002 {
            get {
                return ResourceManager.GetString("ToDelete0002", resourceCulture);
            }
        }

        internal static string ToFill0001 {
            get {
                return ResourceManager.GetString("ToFill0001", resourceCulture);
            }
        }

        internal static string ToFill0002 {
            get {
                return ResourceManager.GetString("ToFill0002", resourceCulture);
            }
        }

        internal static string ToFill0003 {
            get {
                return ResourceManager.GetString("ToFill0003", resourceCulture);
            }
        }

        internal static string ToIsrt0001 {
            get {
                return ResourceManager.GetString("ToIsrt0001", resourceCulture);
            }
        }

        internal static string ToIsrt0002 {
            get {
                return ResourceManager.GetString("ToIsrt0002", resourceCulture);
            }
        }

        internal static string ToIsrt0003 {
            get {
                return ResourceManager.GetString("ToIsrt0003", resourceCulture);
            }
        }

        internal static string ToIsrt0004 {
            get {
                return ResourceManager.GetString("ToIsrt0004", resourceCulture);
            }
        }

        internal static string ToRefresh0001 {
            get {
                return ResourceManager.GetString("ToRefresh0001", resourceCulture);
            }
        }

        internal static string ToUpdate0001 {
            get {
                return ResourceManager.GetString("ToUpdate0001", resourceCulture);
            }
        }

        internal static string ToUpdate0002 {
            get {
                return ResourceManager.GetString("ToUpdate0002", resourceCulture);
            }
        }

        internal static string ToUpdate0003 {
            get {
                return ResourceManager.GetString("ToUpdate0003", resourceCulture);
            }
        }

        internal static string Wiz0001 {
            get {
                return ResourceManager.GetString("Wiz0001", resourceCulture);
            }
        }

        internal static string Wiz0002 {
            get {
                return ResourceManager.GetString("Wiz0002", resourceCulture);
            }
        }

        internal static string Wiz0003 {
            get {
                return ResourceManager.GetString("Wiz0003", resourceCulture);
            }
        }

        internal static string Wiz0004 {
            get {
                return ResourceManager.GetString("Wiz0004", resourceCulture);
            }
        }

        internal static string Wiz0005 {
            get {
                return ResourceManager.GetString("Wiz0005", resourceCulture);
            }
        }

        internal static string Wiz0006 {
            get {
                return ResourceManager.GetString("Wiz0006", resourceCulture);
            }
        }

        internal static string Wiz0007 {
            get {
                return ResourceManager.GetString("Wiz0007", resourceCulture);
            }
        }

        internal static string Wiz0008 {
            get {
                return ResourceManager.GetString("Wiz0008", resourceCulture);
            }
        }

        internal static string Wiz0009 {
            get {
                return ResourceManager.GetString("Wiz0009", resourceCulture);
            }
        }

        internal static string Wiz0010 {
            get {
                return ResourceManager.GetString("Wiz0010", resourceCulture);
            }
        }

        internal static string Wiz0011 {
            get {
                return ResourceManager.GetString("Wiz0011", resourceCulture);
            }
        }

        internal static string Wiz0012 {
            get {
                return ResourceManager.GetString("Wiz0012", resourceCulture);
            }
        }

        internal static string Wiz0013 {
            get {
                return ResourceManager.GetString("Wiz0013", resourceCulture);
            }
        }

        internal static string Wiz0014 {
            get {
                return ResourceManager.GetString("Wiz0014", resourceCulture);
            }
        }

        internal static string Wiz0015 {
            get {
                return ResourceManager.GetString("Wiz0015", resourceCulture);
            }
        }

        internal static string Wiz0016 {
            get {
                return ResourceManager.GetString("Wiz0016", resourceCulture);
            }
        }

        internal static string Wiz0017 {
            get {
                return ResourceManager.GetString("Wiz0017", resourceCulture);
            }
        }

        internal static string Wiz0018 {
            get {
                return ResourceManager.GetString("Wiz0018", resourceCulture);
            }
        }

        internal static string Wiz0019 {
            get {
                return ResourceManager.GetString("Wiz0019", resourceCulture);
            }
        }

        internal static string Wiz0020 {
            get {
                return ResourceManager.GetString("Wiz0020", resourceCulture);
            }
        }

        internal static string Wiz0021 {
            get {
                return ResourceManager.GetString("Wiz0021", resourceCulture);
            }
        }

        internal static string Wiz0022 {
            get {
                return ResourceManager.GetString("Wiz0022", resourceCulture);
            }
        }

        internal static string Wiz0023 {
            get {
                return ResourceManager.GetString("Wiz0023", resourceCulture);
            }
        }

        internal static string Wiz0024 {
            get {
                return ResourceManager.GetString("Wiz0024", resourceCulture);
            }
        }

        internal static string Wiz0025 {
            get {
                return ResourceManager.GetString("Wiz0025", resourceCulture);
            }
        }

        internal static string Wiz0026 {
            get {
                return ResourceManager.GetString("Wiz0026", resourceCulture);
            }
        }

        internal static string Wiz0027 {
            get {
                return ResourceManager.GetString("Wiz0027", resourceCulture);
            }
        }

        internal static string Wiz0028 {
            get {
                return ResourceManager.GetString("Wiz0028", resourceCulture);
            }
        }

        internal static string Wiz0029 {
            get {
                return ResourceManager.GetString("Wiz0029", resourceCulture);
            }
        }

        internal static string Wiz0030 {
            get {
                return ResourceManager.GetString("Wiz0030", resourceCulture);
            }
        }

        internal static string Wiz0031 {
            get {
                return ResourceManager.GetString("Wiz0031", resourceCulture);
            }
        }

        internal static string Wiz0032 {
            get {
                return ResourceManager.GetString("Wiz0032", resourceCulture);
            }
        }

        internal static string Wiz0033 {
            get {
                return ResourceManager.GetString("Wiz0033", resourceCulture);
            }
        }

        internal static string Wiz0034 {
            get {
                return ResourceManager.GetString("Wiz0034", resourceCulture);
            }
        }

        internal static string Wiz0035 {
            get {
                return ResourceManager.GetString("Wiz0035", resourceCulture);
            }
        }

        internal static string Wiz0036 {
            get {
                return ResourceManager.GetString("Wiz0036", resourceCulture);
            }
        }

        internal static string Wiz0037 {
            get {
                return ResourceManager.GetString("Wiz0037", resourceCulture);
            }
        }

        internal static string Wiz0038 {
            get {
                return ResourceManager.GetString("Wiz0038", resourceCulture);
            }
        }

        internal static string Wiz0039 {
            get {
                return ResourceManager.GetString("Wiz0039", resourceCulture);
            }
        }

        internal static string Wiz0040 {
            get {
                return ResourceManager.GetString("Wiz0040", resourceCulture);
            }
        }

        internal static string Wiz0041 {
            get {
                return ResourceManager.GetString("Wiz0041", resourceCulture);
            }
        }

        internal static string Wiz0042 {
            get {
                return ResourceManager.GetString("Wiz0042", resourceCulture);
            }
        }

        internal static string Wiz0043 {
            get {
                return ResourceManager.GetString("Wiz0043", resourceCulture);
            }
        }

        internal static string Wiz0044 {
            get {
                return ResourceManager.GetString("Wiz0044", resourceCulture);
            }
        }

        internal static string Wiz0045 {
            get {
                return ResourceManager.GetString("Wiz0045", resourceCulture);
            }
        }

        internal static string Wiz0046 {
            get {
                return ResourceManager.GetString("Wiz0046", resourceCulture);
            }
        }

        internal static string Wiz0047 {
            get {
                return ResourceManager.GetString("Wiz0047", resourceCulture);
            }
        }

        internal static string Wiz0048 {
            get {
                return ResourceManager.GetString("Wiz0048", resourceCulture);
            }
        }

        internal static string Wiz0049 {
            get {
                return ResourceManager.GetString("Wiz0049", resourceCulture);
            }
        }

        internal static string Wiz0050 {
            get {
                return ResourceManager.GetString("Wiz0050", resourceCulture);
            }
        }

        internal static string Wiz0051 {
            get {
                return ResourceManager.GetString("Wiz0051", resourceCulture);
            }
        }

        internal static string Wiz0052 {
            get {
                return ResourceManager.GetString("Wiz0052", resourceCulture);
            }
        }

        internal static string Wiz0053 {
            get {
                return ResourceManager.GetString("Wiz0053", resourceCulture);
            }
        }

        internal static string Wiz0054 {
            get {
                return ResourceManager.GetString("Wiz0054", resourceCulture);
            }
        }

        internal static string Wiz0055 {
            get {
                return ResourceManager.GetString("Wiz0055", resourceCulture);
            }
        }

        internal static string Wiz0056 {
            get {
                return ResourceManager.GetString("Wiz0056", resourceCulture);
            }
        }

        internal static string Wiz0057 {
            get {
                return ResourceManager.GetString("Wiz0057", resourceCulture);
            }
        }

        internal static string Wiz0058 {
            get {
                return ResourceManager.GetString("Wiz0058", resourceCulture);
            }
        }

        internal static string Wiz0059 {
            get {
                return ResourceManager.GetString("Wiz0059", resourceCulture);
            }
        }

        internal static string Wiz0060 {
            get {
                return ResourceManager.GetString("Wiz0060", resourceCulture);
            }
        }

        internal static string Wiz0061 {
            get {
                return ResourceManager.GetString("Wiz0061", resourceCulture);
            }
        }

        internal static string Wiz0062 {
            get {
                return ResourceManager.GetString("Wiz0062", resourceCulture);
            }
        }

        internal static string Wiz0063 {
            get {
                return ResourceManager.GetString("Wiz0063", resourceCulture);
            }
        }

        internal static string Wiz0064 {
            get {
                return ResourceManager.GetString("Wiz0064", resourceCulture);
            }
        }

        internal static string Wiz0065 {
            get {
                return ResourceManager.GetString("Wiz0065", resourceCulture);
            }
        }

        internal static string Wiz0066 {
            get {
                return ResourceManager.GetString("Wiz0066", resourceCulture);
            }
        }

        internal static string Wiz0067 {
            get {
                return ResourceManager.GetString("Wiz0067", resourceCulture);
            }
        }

        internal static string Wiz0068 {
            get {
                return ResourceManager.GetString("Wiz0068", resourceCulture);
            }
        }
    }
}
