namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Properties {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso de tipo alta segurança para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos de tipo alta segurança que usam esta classe de recurso.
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
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a B1GERAL.
        /// </summary>
        internal static string DataBaseName {
            get {
                return ResourceManager.GetString("DataBaseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Byte[].
        /// </summary>
        internal static byte[] ImagensBoleto {
            get {
                object obj = ResourceManager.GetObject("ImagensBoleto", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a DROP PROCEDURE [dbo].[c_intb_GetDados_Boleto]
        ///GO
        ///IF (exists((SELECT * 
        ///                 FROM sys.schemas 
        ///                 WHERE name = N&apos;dbo&apos;))) DROP PROCEDURE [dbo].[c_intb_GetDados_Boleto]
        ///GO
        ///
        ///-- =============================================
        ///-- Author:		<Author,,Name>
        ///-- CREATE date: <CREATE date,,>
        ///-- Description:	<Description,,>
        ///-- =============================================
        ///CREATE PROCEDURE [dbo].[c_intb_GetDados_Boleto] 
        ///	-- Add the parameters for the stored procedure here
        ///	@DocEntry I [rest da cadeia de caracteres foi truncado]&quot;;.
        /// </summary>
        internal static string index {
            get {
                return ResourceManager.GetString("index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a update T30 set AbatementsMaxCalcType = AbatementsMaxCalculationType
        ///update T50 set AbatementsMaxCalcType = AbatementsMaxCalculationType.
        /// </summary>
        internal static string UpdateFrom044 {
            get {
                return ResourceManager.GetString("UpdateFrom044", resourceCulture);
            }
        }
    }
}
