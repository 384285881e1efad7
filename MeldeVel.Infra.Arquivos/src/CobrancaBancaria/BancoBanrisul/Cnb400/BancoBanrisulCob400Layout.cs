/*
 * Describes the Banrisul CNAB 400 remittance layout that RemessaBancoBanrisulCob400 uses. It holds
 * fixed identifiers: layout code "041_Cnab400", bank code "041", country "BR" and the remittance
 * layout type. It also holds the wallet list and the boleto formats. The constructor builds all
 * stored state, including one TabelasDoBancoBanrisul instance. The species, occurrence and
 * remittance-action lookups are forwarded to that instance, and the boleto modality is read from
 * the license property object.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400
{
    using System.Collections.Generic;
    using Infra.Arquivos.Layouts;
    using Infra.Tipos.Extensoes;

    public class BancoBanrisulCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor and shared by the four lookup methods, so each of them
        /// reads from the same tables.
        /// </summary>
        private readonly TabelasDoBancoBanrisul _tabelaDoBancoBanrisul;

        public BancoBanrisulCob400Layout()
        {
            // Must be set before ModalidadeDeBoleto is read, because that property reads it on
            // every access.
            PropriedadeDaLicenca = new BancoBanrisulCobPropriedadeDaLicenca();
           
            // Every wallet has Tipo "1". Codes R, S, X and N are the ones the remittance class
            // treats as discount wallets. R, S and X also switch the header's service and
            // processing fields. Names are padded to a fixed display width.
            Carteiras = new List<ICarteira>
            {
                new Carteira {Codigo = "1", Nome = "Cobrança Simples (8050.76)\t\t\t\t\t\t\t\t   ", Tipo = "1"},
                new Carteira {Codigo = "3", Nome = "Cobrança Caucionada (8150.55) Reservado                   ", Tipo = "1"},
                new Carteira {Codigo = "4", Nome = "Cobrança em IGPM (8450.94)                                ", Tipo = "1"},
                new Carteira {Codigo = "5", Nome = "Cobrança Caucionada CGB Especial (8355.01) Reservado      ", Tipo = "1"},
                new Carteira {Codigo = "6", Nome = "Cobrança Simples Seguradora (8051.57)                     ", Tipo = "1"},
                new Carteira {Codigo = "7", Nome = "Cobrança em UFIR (8257.86)                                ", Tipo = "1"},
                new Carteira {Codigo = "8", Nome = "Cobrança em IDTR (8356.84)                                ", Tipo = "1"},
                new Carteira {Codigo = "C", Nome = "Cobrança Vinculada (8250.34)                              ", Tipo = "1"},
                new Carteira {Codigo = "D", Nome = "Cobrança CSB (8258.67)                                    ", Tipo = "1"},
                new Carteira {Codigo = "E", Nome = "Cobrança Caucionada Câmbio (8156.24)                      ", Tipo = "1"},
                new Carteira {Codigo = "F", Nome = "Cobrança Vendor (8152.17) Reservado                       ", Tipo = "1"},
                new Carteira {Codigo = "H", Nome = "Cobrança Caucionada Dólar (8157.05) Reservado             ", Tipo = "1"},
                new Carteira {Codigo = "I", Nome = "Cobrança Caucionada Compror (8351.46) Reservado           ", Tipo = "1"},
                new Carteira {Codigo = "K", Nome = "Cobrança Simples INCC-M (8153.06)                         ", Tipo = "1"},
                new Carteira {Codigo = "M", Nome = "Cobrança Partilhada (8154.70)                             ", Tipo = "1"},
                new Carteira {Codigo = "N", Nome = "Capital de Giro CGB ICM (6130.96) Reservado               ", Tipo = "1"},
                new Carteira {Codigo = "R", Nome = "Desconto de Duplicata (6030.15)                           ", Tipo = "1"},
                new Carteira {Codigo = "S", Nome = "Vendor Eletrônico – Valor Final (Corrigido) (6032.79)     ", Tipo = "1"},
                new Carteira {Codigo = "X", Nome = "Vendor BDL – Valor Inicial (Valor da NF) (6034.30)        ", Tipo = "1"},
            };

            // Format codes offered for printing this bank's boletos; both carry the bank code
            // "041" as prefix.
            FormatosDeBoleto = new List<string>
            {
                "041_Boleto",
                "041_BoletoLogoBancoRecibo"
            };

            _tabelaDoBancoBanrisul = new TabelasDoBancoBanrisul();
        }

        public string CodigoDoLayout => "041_Cnab400";

        public string DescricaoDoLayout => "Banco Banrisul CNAB400";

        /// <summary>
        /// A new list is built on each read, so a caller that changes the returned list does not
        /// change later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"041"};

        public List<string> Paises => new List<string> {"BR"};

        /// <summary>
        /// The generic enum value is converted to its integer through the To&lt;int&gt; extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// Forwards to the shared tables instance; the same holds for the other three lookup
        /// methods below.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
          return  _tabelaDoBancoBanrisul.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
          return  _tabelaDoBancoBanrisul.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelaDoBancoBanrisul.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelaDoBancoBanrisul.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read through PropriedadeDaLicenca each time rather than stored, so it follows that
        /// object's current value.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
