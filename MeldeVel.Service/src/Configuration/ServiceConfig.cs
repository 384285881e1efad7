/*
 * Reads and writes a service's settings from a custom section of the executable's config file, and
 * encrypts that section in place on first use if it is still plain text. The static class
 * ServiceConfig loads the configuration once, in its static constructor, and keeps the
 * Configuration object and the ServiceSection in static fields. Its properties all read and write
 * through ServiceSection.ConnectionParam, a ConnectionParamElement whose attributes declare
 * defaults. Setters only change the in-memory element, and nothing reaches the file until Save
 * runs. A list of BancoDeDadosSap entries is kept in one string attribute as length-prefixed
 * base64 BinaryFormatter output, and it is read back through a binder that limits which types may
 * be created.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Obberel.DI;

namespace MeldeVel.Service.Configuration
{
    /// <summary>
    /// Static access to the ServiceSection in the exe config. When the section is missing, every
    /// property except HasConfiguration throws NullReferenceException.
    /// </summary>
    public static class ServiceConfig
    {
        /// <summary>
        /// The same name is used to look the section up and to drop its cached copy after each
        /// save, so it must match the section's element name in the config file.
        /// </summary>
        public static readonly string ConfigurationSectionName = "ServiceSectionConfig";
        /// <summary>
        /// ProtectSection looks the provider up by this registered name, which is the standard RSA
        /// provider of the .NET configuration system.
        /// </summary>
        public static readonly string ProtectionProvider = "RsaProtectedConfigurationProvider";

        /// <summary>
        /// Kept so that Save writes the same Configuration object the section was loaded from;
        /// changes made to Section persist only through this object.
        /// </summary>
        private static readonly System.Configuration.Configuration Config;
        /// <summary>
        /// Null when the exe config has no section under this name, or when the section there has
        /// another handler type, because of the as cast below.
        /// </summary>
        private static readonly ServiceSection Section;

        /// <summary>
        /// On first use, encrypts the section with the RSA provider if it is still plain text and
        /// writable, then saves and reloads it so later reads come from the protected copy.
        /// </summary>
        static ServiceConfig()
        {
            // XML Encryption's AES-256 name, which the RSA provider's encrypted section names; .NET Framework maps it
            // by default, Mono doesn't, and then can't read back the section it protected.
            System.Security.Cryptography.CryptoConfig.AddAlgorithm(typeof(System.Security.Cryptography.RijndaelManaged), "http://www.w3.org/2001/04/xmlenc#aes256-cbc");
            // ConfigurationUserLevel.None opens the application-wide exe config beside the
            // executable, not a per-user file.
            Config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The as cast gives null rather than throwing when the section has another type, and
            // HasConfiguration reports that case.
            Section = Config.GetSection(ConfigurationSectionName) as ServiceSection;

            // Sections that are already protected are skipped, so encryption happens only on the
            // first run; after that the configuration system decrypts on every read without any
            // code here.
            if (Section != null && !Section.IsReadOnly() && !Section.SectionInformation.IsProtected)
            {
                // ProtectSection only marks the section; the encrypted XML is produced when the
                // configuration is saved two lines below.
                Section.SectionInformation.ProtectSection(ProtectionProvider);
                // Without ForceSave, the marked but otherwise unchanged section might not be
                // written, and the file would stay plain text.
                Section.SectionInformation.ForceSave = true;
                // Full mode writes every property, including those still at their defaults, so the
                // file ends up listing every attribute.
                Config.Save(ConfigurationSaveMode.Full);
                // Other code that calls ConfigurationManager.GetSection would otherwise go on
                // getting the cached copy from before the save.
                ConfigurationManager.RefreshSection(ConfigurationSectionName);
            }
        }

        public static string DbUser
        {
            get
            {
                // Like every getter here, this goes through Section without a null check, so
                // callers should test HasConfiguration first.
                return Section.ConnectionParam.DBUser;
            }
            set
            {
                Section.ConnectionParam.DBUser = value;
            }
        }

        public static string DbPassword
        {
            get
            {
                return Section.ConnectionParam.DBPassword;
            }
            set
            {
                Section.ConnectionParam.DBPassword = value;
            }
        }

        public static string WindowsUser
        {
            get
            {
                return Section.ConnectionParam.WindowsUser;
            }
            set
            {
                Section.ConnectionParam.WindowsUser = value;
            }
        }

        public static string WindowsPassword
        {
            get
            {
                return Section.ConnectionParam.WindowsPassword;
            }
            set
            {
                Section.ConnectionParam.WindowsPassword = value;
            }
        }

        public static string DbServerName
        {
            get
            {
                var name = Section.ConnectionParam.Name;
                // Adds the instance with a backslash, for example localhost plus sqlexpress gives
                // localhost\sqlexpress; an empty instance leaves just the server name.
                if (Section.ConnectionParam.InstanceName.Length > 0)
                    name = name + @"\" + Section.ConnectionParam.InstanceName;
                return name;
            }
        }

        public static string ServerName
        {
            get
            {
                // Gives the bare server name; DbServerName is the form with the instance appended.
                return Section.ConnectionParam.Name;
            }
            set
            {
                Section.ConnectionParam.Name = value;
            }
        }

        public static string InstanceName
        {
            get
            {
                return Section.ConnectionParam.InstanceName;
            }
            set
            {
                Section.ConnectionParam.InstanceName = value;
            }
        }

        /// <summary>
        /// A colon in the server name, as in a host:port form, is treated as HANA; anything else is
        /// treated as SQL Server 2008.
        /// </summary>
        public static DbServerType ServerType => DbServerName.Contains(":") ? DbServerType.HANA : DbServerType.MSSQL2008;

        /// <summary>
        /// The only member that does not dereference Section, so it is the one safe call order:
        /// check this before reading or writing anything else.
        /// </summary>
        public static bool HasConfiguration()
        {
            return Section != null;
        }

        /// <summary>
        /// ForceSave makes the section be written even when the configuration system sees no
        /// change; the refresh drops the cached copy so the next read sees the saved values.
        /// </summary>
        public static void Save()
        {
            // With no section, ForceSave is skipped but the configuration is still saved.
            if (Section != null)
                Section.SectionInformation.ForceSave = true;

            // Saves the whole Configuration object, so pending changes to any section it holds are
            // written, not only this one.
            Config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection(ConfigurationSectionName);
        }

        /// <summary>
        /// These pass-throughs return the element's value unchanged, null included, so callers need
        /// their own fallback.
        /// </summary>
        public static int? TempoExecucaoGeracaoBoleto
        {
            get => Section.ConnectionParam.TempoExecucaoGeracaoBoleto;
            set => Section.ConnectionParam.TempoExecucaoGeracaoBoleto = value;
        }
        public static int? TempoExecucaoRemessaCobranca
        {
            get => Section.ConnectionParam.TempoExecucaoRemessaCobranca;
            set => Section.ConnectionParam.TempoExecucaoRemessaCobranca = value;
        }
        public static int? TempoExecucaoImpressaoBoleto
        {
            get => Section.ConnectionParam.TempoExecucaoImpressaoBoleto;
            set => Section.ConnectionParam.TempoExecucaoImpressaoBoleto = value;
        }
        public static int? TempoExecucaoEnvioEmail
        {
            get => Section.ConnectionParam.TempoExecucaoEnvioEmail;
            set => Section.ConnectionParam.TempoExecucaoEnvioEmail = value;
        }
        public static int? TempoExecucaoEnvioTemplateEmail
        {
            get => Section.ConnectionParam.TempoExecucaoEnvioTemplateEmail;
            set => Section.ConnectionParam.TempoExecucaoEnvioTemplateEmail = value;
        }
        public static int? TempoExecucaoImportacaoRetorno
        {
            get => Section.ConnectionParam.TempoExecucaoImportacaoRetorno;
            set => Section.ConnectionParam.TempoExecucaoImportacaoRetorno = value;
        }
        public static int? TempoExecucaoProcessamentoRetorno
        {
            get => Section.ConnectionParam.TempoExecucaoProcessamentoRetorno;
            set => Section.ConnectionParam.TempoExecucaoProcessamentoRetorno = value;
        }
        public static int? TempoExecucaoProcessamentoDda
        {
            get => Section.ConnectionParam.TempoExecucaoProcessamentoDda;
            set => Section.ConnectionParam.TempoExecucaoProcessamentoDda = value;
        }
        public static int? TempoExecucaoApiRest
        {
            get => Section.ConnectionParam.TempoExecucaoApiRest;
            set => Section.ConnectionParam.TempoExecucaoApiRest = value;
        }
        public static int? TempoExecucaoProcessamentoRetornoPagamento
        {
            get => Section.ConnectionParam.TempoExecucaoProcessamentoRetornoPagamento;
            set => Section.ConnectionParam.TempoExecucaoProcessamentoRetornoPagamento = value;
        }
        public static int? TempoExecucaoProcessamentoDeExtrato
        {
            get => Section.ConnectionParam.TempoExecucaoProcessamentoDeExtrato;
            set => Section.ConnectionParam.TempoExecucaoProcessamentoDeExtrato = value;
        }
        public static int? TempoExecucaoImportacaoDeRetornoCartao
        {
            get => Section.ConnectionParam.TempoExecucaoImportacaoDeRetornoCartao;
            set => Section.ConnectionParam.TempoExecucaoImportacaoDeRetornoCartao = value;
        }
        public static int? TempoExecucaoConciliacaoAutomaticaDeCartao
        {
            get => Section.ConnectionParam.TempoExecucaoConciliacaoAutomaticaDeCartao;
            set => Section.ConnectionParam.TempoExecucaoConciliacaoAutomaticaDeCartao = value;
        }

        /// <summary>
        /// Private, and used only by the two list methods below, so the encoded text is never
        /// handed out directly.
        /// </summary>
        private static string BancoDeDadosConfigurados
        {
            get => Section.ConnectionParam.BancoDeDadosConfigurados;
            set => Section.ConnectionParam.BancoDeDadosConfigurados = value;
        }
        public static int? TempoExecucaoRegistroOnlineBoletoApi
        {
            get => Section.ConnectionParam.TempoExecucaoRegistroOnlineBoletoApi;
            set => Section.ConnectionParam.TempoExecucaoRegistroOnlineBoletoApi = value;
        }

        public static int? TempoExecucaoIntegracaoVanOnlineApi
        {
            get => Section.ConnectionParam.TempoExecucaoIntegracaoVanOnlineApi;
            set => Section.ConnectionParam.TempoExecucaoIntegracaoVanOnlineApi = value;
        }

        public static int? TempoExecucaoBankPlusWebHook
        {
            get => Section.ConnectionParam.TempoExecucaoBankPlusWebHook;
            set => Section.ConnectionParam.TempoExecucaoBankPlusWebHook = value;
        }

        /// <summary>
        /// Output format is "length:base64". GetBuffer returns the stream's whole internal buffer,
        /// which can be longer than the written data, so the length stored is the buffer size.
        /// </summary>
        public static string SerializeBase64(this object o)
        {
            var ms = new MemoryStream();
            var bf = new BinaryFormatter();
            // BinaryFormatter serializes the whole object graph reachable from o and throws
            // SerializationException if a type in it is not marked serializable.
            bf.Serialize(ms, o);
            var bytes = ms.GetBuffer();
            // Base64FormattingOptions.None keeps the text on one line, so it fits in a single XML
            // attribute. For example, a 256-byte buffer gives "256:" followed by 344 base64
            // characters.
            var line = bytes.Length + ":" + Convert.ToBase64String(bytes, 0, bytes.Length, Base64FormattingOptions.None);
            return line;
        }

        /// <summary>
        /// Null or empty input returns null. Input with no colon makes Substring throw, and the
        /// length prefix caps how many decoded bytes are read.
        /// </summary>
        public static object DeserializeBase64(this string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            // Base64 text never contains a colon, so the first colon is always the separator.
            var index = s.IndexOf(':');
            // For "256:AAAA...", index is 3 and length is 256; the text after the colon is decoded
            // on the next line.
            var length = Convert.ToInt32(s.Substring(0, index));
            var bytes = Convert.FromBase64String(s.Substring(index + 1));
            // The stream covers only the first length bytes, and a length larger than the decoded
            // array makes this constructor throw ArgumentException.
            var ms = new MemoryStream(bytes, 0, length);
            // The formatter asks the binder for each type name it meets in the stream, not just
            // the root type.
            var bf = new BinaryFormatter { Binder = new BancoDeDadosSapBinder() };
            var o = bf.Deserialize(ms);
            return o;
        }

        /// <summary>
        /// Binary deserialization is restricted to BancoDeDadosSap, its arrays and List of it; any
        /// other type name throws SerializationException.
        /// </summary>
        private sealed class BancoDeDadosSapBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // FullName carries the namespace but no assembly, which is how typeName arrives;
                // assemblyName is ignored, so a change of assembly name or version still binds.
                var nomeDoTipo = typeof(BancoDeDadosSap).FullName;

                if (typeName == nomeDoTipo)
                    return typeof(BancoDeDadosSap);
                // List<T> keeps its items in an internal array that is serialized with it, so a
                // List payload also needs the array type to pass.
                if (typeName == nomeDoTipo + "[]")
                    return typeof(BancoDeDadosSap[]);
                // Matches the start of the generic type name, which includes the element's
                // assembly-qualified name, so the assembly version does not matter.
                if (typeName.StartsWith("System.Collections.Generic.List`1[[" + nomeDoTipo + ",", StringComparison.Ordinal))
                    return typeof(List<BancoDeDadosSap>);

                // Throwing, rather than returning null, stops the formatter from falling back to
                // its own type lookup for names not listed.
                throw new SerializationException($"Tipo não permitido: {typeName}");
            }
        }

        /// <summary>
        /// Each call deserializes the stored text again, so every caller gets a new list and
        /// changing it does not touch the stored value.
        /// </summary>
        public static List<BancoDeDadosSap> ObterListaDeBancosDeDadosConfigurados()
        {
            // An empty setting gives a new empty list. A payload whose root is a BancoDeDadosSap
            // array fails this cast.
            return (List<BancoDeDadosSap>)BancoDeDadosConfigurados.DeserializeBase64() ?? new List<BancoDeDadosSap>();
        }

        /// <summary>
        /// Replaces the whole stored list with the given list and saves the config file straight
        /// away.
        /// </summary>
        public static void AdicionarNaListaDeBancoDeDadosConfigurados(this List<BancoDeDadosSap> bancosDeDados)
        {
            // An empty list still produces a payload, so it reads back as an empty list through
            // deserialization, not through the empty-string path.
            BancoDeDadosConfigurados = bancosDeDados.SerializeBase64();
            // Saving here also writes any other pending changes made through the setters.
            Save();
        }

        public static string TokenApi
        {
            get => Section.ConnectionParam.TokenApi;
            set => Section.ConnectionParam.TokenApi = value;
        }

        public static bool AmbienteCcc
        {
            // The element getter unboxes straight to bool, and the false default covers an absent
            // attribute.
            get => Section.ConnectionParam.AmbienteCcc;
            set => Section.ConnectionParam.AmbienteCcc = value;
        }
        public static int MemoriaParaReiniciarServico
        {
            // Convert.ToInt32 of a null value returns 0, although the declared default is 1024.
            get => System.Convert.ToInt32(Section.ConnectionParam.MemoriaParaReiniciarServico.Value);
            // The int converts implicitly to int?, so the element always stores a boxed int here.
            set => Section.ConnectionParam.MemoriaParaReiniciarServico = value;
        }
        public static int Porta
        {
            // The default is 9992; a null value would come back as 0.
            get => System.Convert.ToInt32(Section.ConnectionParam.Porta.Value);
            // The REST host reads this when it starts to build its localhost base address, so a
            // new port takes effect only when that host is started again.
            set => Section.ConnectionParam.Porta = value;
        }
    }


    /// <summary>
    /// Protected config section; ConnectionParam is required, so a section without it fails when
    /// loaded.
    /// </summary>
    public class ServiceSection : ConfigurationSection
    {
        /// <summary>
        /// Serves as both the attribute's name and the indexer key, so the declared property and
        /// the value read stay the same.
        /// </summary>
        private const string connectionParam = "ConnectionParam";

        [ConfigurationProperty (connectionParam, IsRequired = true)]
        public ConnectionParamElement ConnectionParam
        {
            // The cast throws InvalidCastException instead of giving null if the stored element is
            // of another type.
            get { return (ConnectionParamElement)this[connectionParam]; }
            set { this[connectionParam] = value; }
        }
    }

    /// <summary>
    /// Each property pairs a ConfigurationProperty attribute, whose name is the XML attribute and
    /// whose default applies when that attribute is absent, with the indexer key its getter and
    /// setter use; a default reaches a getter only when the two name the same attribute.
    /// </summary>
    public class ConnectionParamElement : ConfigurationElement
    {
        /// <summary>
        /// These strings are the XML attribute names in the config file, so renaming one stops
        /// existing files from supplying that value.
        /// </summary>
        private const string dbUser = "dbUser";
        private const string dbPassword = "dbPassword";
        private const string name = "serverName";
        private const string instance = "instanceName";
        private const string tempoExecucaoGeracaoBoleto = "tempoExecucaoGeracaoBoleto";
        private const string tempoExecucaoRemessaCobranca = "tempoExecucaoRemessaCobranca";
        private const string tempoExecucaoImpressaoBoleto = "tempoExecucaoImpressaoBoleto";
        private const string tempoExecucaoEnvioEmail = "tempoExecucaoEnvioEmail";
        private const string tempoExecucaoEnvioTemplateEmail = "tempoExecucaoEnvioTemplateEmail";
        private const string tempoExecucaoImportacaoRetorno = "tempoExecucaoImportacaoRetorno";
        private const string tempoExecucaoProcessamentoRetorno = "tempoExecucaoProcessamentoRetorno";
        private const string tempoExecucaoProcessamentoDda = "tempoExecucaoProcessamentoDda";
        private const string tempoExecucaoApiRest = "tempoExecucaoApiRest";
        private const string tempoExecucaoProcessamentoRetornoPagamento = "tempoExecucaoProcessamentoRetornoPagamento";
        private const string tempoExecucaoProcessamentoDeExtrato = "tempoExecucaoProcessamentoDeExtrato";
        private const string tempoExecucaoImportacaoDeRetornoCartao = "tempoExecucaoImportacaoDeRetornoCartao";
        /// <summary>
        /// The XML attribute takes this constant's text, which differs from the name of the
        /// property that uses it.
        /// </summary>
        private const string tempoExecucaoConciliacaoAutomaticaConciliacaoDeCartao = "tempoExecucaoConciliacaoAutomaticaConciliacaoDeCartao";
        private const string bancoDeDadosConfigurados = "bancoDeDadosConfigurados";
        private const string tokenApi = "tokenApi";
        private const string ambienteCcc = "ambienteCcc";
        private const string winUser = "winUser";
        private const string winPassword = "winPassword";
        private const string tempoExecucaoRegistroOnlineBoletoApi = "tempoExecucaoRegistroOnlineBoletoApi";
        private const string tempoExecucaoIntegracaoVanOnlineApi = "tempoExecucaoIntegracaoVanOnlineApi";
        private const string tempoExecucaoBankPlusWebHook = "tempoExecucaoBankPlusWebHook";
        private const string memoriaParaReiniciarServico = "memoriaParaReiniciarServico";
        private const string porta = "porta";

        [ConfigurationProperty(dbUser, IsRequired = false, DefaultValue = "dbuser")]
        public string DBUser
        {
            // The as string cast gives null rather than throwing if the stored value is not a
            // string.
            get { return this[dbUser] as string; }
            set { this[dbUser] = value; }
        }

        [ConfigurationProperty (dbPassword, IsRequired = false,   DefaultValue = "<DB_PASSWORD>")]
        public string DBPassword
        {
            get { return this[dbPassword] as string; }
            set { this[dbPassword] = value; }
        }
        [ConfigurationProperty(winUser, IsRequired = false, DefaultValue = "Administrador")]
        public string WindowsUser
        {
            get { return this[winUser] as string; }
            set { this[winUser] = value; }
        }

        [ConfigurationProperty(winPassword, IsRequired = false, DefaultValue = "<WINDOWS_PASSWORD>")]
        public string WindowsPassword
        {
            get { return this[winPassword] as string; }
            set { this[winPassword] = value; }
        }

        [ConfigurationProperty(name, IsRequired = false, DefaultValue = "localhost")]
        public string Name
        {
            get { return this[name] as string; }
            set { this[name] = value; }
        }
        [ConfigurationProperty(instance,IsRequired = false, DefaultValue = "sqlexpress")]
        public string InstanceName
        {
            get { return this[instance] as string; }
            set { this[instance] = value; }
        }

        [ConfigurationProperty(tempoExecucaoGeracaoBoleto, IsRequired = false, DefaultValue = 15000)]
        public int? TempoExecucaoGeracaoBoleto
        {
            // The "as int?" casts give null when the stored value is not boxed as int; the values
            // look like milliseconds, for example 600000 is 10 minutes.
            get => this[tempoExecucaoGeracaoBoleto] as int?;
            // The nullable value is stored as a boxed int, which the as int? cast above reads
            // back.
            set => this[tempoExecucaoGeracaoBoleto] = value;
        }

        [ConfigurationProperty(tempoExecucaoRemessaCobranca, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoRemessaCobranca
        {
            get => this[tempoExecucaoRemessaCobranca] as int?;
            set => this[tempoExecucaoRemessaCobranca] = value;
        }

        [ConfigurationProperty(tempoExecucaoImpressaoBoleto, IsRequired = false, DefaultValue = 30000)]
        public int? TempoExecucaoImpressaoBoleto
        {
            get => this[tempoExecucaoImpressaoBoleto] as int?;
            set => this[tempoExecucaoImpressaoBoleto] = value;
        }

        [ConfigurationProperty(tempoExecucaoEnvioEmail, IsRequired = false, DefaultValue = 30000)]
        public int? TempoExecucaoEnvioEmail
        {
            get => this[tempoExecucaoEnvioEmail] as int?;
            set => this[tempoExecucaoEnvioEmail] = value;
        }

        [ConfigurationProperty(tempoExecucaoEnvioTemplateEmail, IsRequired = false, DefaultValue = 15000)]
        public int? TempoExecucaoEnvioTemplateEmail
        {
            get => this[tempoExecucaoEnvioTemplateEmail] as int?;
            set => this[tempoExecucaoEnvioTemplateEmail] = value;
        }

        [ConfigurationProperty(tempoExecucaoImportacaoRetorno, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoImportacaoRetorno
        {
            get => this[tempoExecucaoImportacaoRetorno] as int?;
            set => this[tempoExecucaoImportacaoRetorno] = value;
        }

        [ConfigurationProperty(tempoExecucaoProcessamentoRetorno, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoProcessamentoRetorno
        {
            get => this[tempoExecucaoProcessamentoRetorno] as int?;
            set => this[tempoExecucaoProcessamentoRetorno] = value;
        }

        /// <summary>
        /// 7200000 milliseconds is 2 hours, against the 600000 (10 minutes) used by most of the
        /// other timers.
        /// </summary>
        [ConfigurationProperty(tempoExecucaoProcessamentoDda, IsRequired = false, DefaultValue = 7200000)]
        public int? TempoExecucaoProcessamentoDda
        {
            get => this[tempoExecucaoProcessamentoDda] as int?;
            set => this[tempoExecucaoProcessamentoDda] = value;
        }

        [ConfigurationProperty(tempoExecucaoApiRest, IsRequired = false, DefaultValue = 30000)]
        public int? TempoExecucaoApiRest
        {
            get => this[tempoExecucaoApiRest] as int?;
            set => this[tempoExecucaoApiRest] = value;
        }

        /// <summary>
        /// The attribute names for this property and the next are swapped against their indexer
        /// keys, so the declared properties and the keys being read do not line up.
        /// </summary>
        [ConfigurationProperty(tempoExecucaoProcessamentoDeExtrato, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoProcessamentoRetornoPagamento
        {
            get => this[tempoExecucaoProcessamentoRetornoPagamento] as int?;
            set => this[tempoExecucaoProcessamentoRetornoPagamento] = value;
        }

        [ConfigurationProperty(tempoExecucaoProcessamentoRetornoPagamento, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoProcessamentoDeExtrato
        {
            get => this[tempoExecucaoProcessamentoDeExtrato] as int?;
            set => this[tempoExecucaoProcessamentoDeExtrato] = value;
        }

        [ConfigurationProperty(tempoExecucaoImportacaoDeRetornoCartao, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoImportacaoDeRetornoCartao
        {
            get => this[tempoExecucaoImportacaoDeRetornoCartao] as int?;
            set => this[tempoExecucaoImportacaoDeRetornoCartao] = value;
        }

        /// <summary>
        /// 3600000 milliseconds is 1 hour.
        /// </summary>
        [ConfigurationProperty(tempoExecucaoConciliacaoAutomaticaConciliacaoDeCartao, IsRequired = false, DefaultValue = 3600000)]
        public int? TempoExecucaoConciliacaoAutomaticaDeCartao
        {
            get => this[tempoExecucaoConciliacaoAutomaticaConciliacaoDeCartao] as int?;
            set => this[tempoExecucaoConciliacaoAutomaticaConciliacaoDeCartao] = value;
        }

        /// <summary>
        /// Holds the "length:base64" text written by SerializeBase64; the default empty string
        /// reads back as an empty list.
        /// </summary>
        [ConfigurationProperty(bancoDeDadosConfigurados, IsRequired = false, DefaultValue = "")]
        public string BancoDeDadosConfigurados
        {
            // Unlike the as casts elsewhere, a direct cast throws InvalidCastException when the
            // value is not a string; a null value still passes through as null.
            get => (string)this[bancoDeDadosConfigurados];
            set => this[bancoDeDadosConfigurados] = value;
        }

        [ConfigurationProperty(tokenApi, IsRequired = false, DefaultValue = "")]
        public string TokenApi
        {
            // The empty-string default means an absent attribute reads as "" rather than null.
            get => this[tokenApi] as string;
            set => this[tokenApi] = value;
        }

        [ConfigurationProperty(ambienteCcc, IsRequired = false, DefaultValue = false)]
        public bool AmbienteCcc
        {
            // Unboxing throws if the stored value is not a bool; a missing attribute falls back to
            // the false default, so that case reads false.
            get => (bool)this[ambienteCcc];
            set => this[ambienteCcc] = value;
        }

        [ConfigurationProperty(tempoExecucaoRegistroOnlineBoletoApi, IsRequired = false, DefaultValue = 15000)]
        public int? TempoExecucaoRegistroOnlineBoletoApi
        {
            get => this[tempoExecucaoRegistroOnlineBoletoApi] as int?;
            set => this[tempoExecucaoRegistroOnlineBoletoApi] = value;
        }

        [ConfigurationProperty(memoriaParaReiniciarServico, IsRequired = false, DefaultValue = 1024)]
        public int? MemoriaParaReiniciarServico
        {
            // ServiceConfig turns a null from this getter into 0 through Convert.ToInt32.
            get => this[memoriaParaReiniciarServico] as int?;
            set => this[memoriaParaReiniciarServico] = value;
        }
        
        [ConfigurationProperty(porta, IsRequired = false, DefaultValue = 9992)]
        public int? Porta
        {
            // As with the memory setting, ServiceConfig turns a null here into 0 through
            // Convert.ToInt32.
            get => this[porta] as int?;
            set => this[porta] = value;
        }

        [ConfigurationProperty(tempoExecucaoIntegracaoVanOnlineApi, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoIntegracaoVanOnlineApi
        {
            // 600000 milliseconds is the same 10-minute default used by the return-import and
            // remittance timers.
            get => this[tempoExecucaoIntegracaoVanOnlineApi] as int?;
            set => this[tempoExecucaoIntegracaoVanOnlineApi] = value;
        }

        [ConfigurationProperty(tempoExecucaoBankPlusWebHook, IsRequired = false, DefaultValue = 600000)]
        public int? TempoExecucaoBankPlusWebHook
        {
            get => this[tempoExecucaoBankPlusWebHook] as int?;
            set => this[tempoExecucaoBankPlusWebHook] = value;
        }
    }
}
