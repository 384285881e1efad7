/*
 * Describes a bank collection layout through ILayoutDeCobranca. It carries fixed identity values:
 * the layout code, the description, bank code 041, country BR and the layout type. It also holds a
 * portfolio list and a boleto format list, both built once in the constructor. Its lookup tables
 * are delegated to one TabelasDoBancoBanrisulCbo150 instance. Lookups and ModalidadeDeBoleto read
 * fields that the constructor assigns. The get-only properties cannot be reassigned later, but the
 * lists themselves stay mutable.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{
    public class BancoBanrisulCob150Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Single tables instance behind the species, occurrence and remittance-action lookups;
        /// each lookup just forwards to it, so their contents are whatever it returns.
        /// </summary>
        readonly TabelasDoBancoBanrisulCbo150 _tabelaDoBancoBanrisul;
        public BancoBanrisulCob150Layout()
        {
            _tabelaDoBancoBanrisul = new TabelasDoBancoBanrisulCbo150();
            PropriedadeDaLicenca = new BancoBanrisulCobPropriedadeDaLicenca();
            // Each portfolio has a one-character code and Tipo "1"; names are padded with trailing
            // spaces to one width, except the first, a regular string whose padding is tab
            // escapes.
            Carteiras = new List<ICarteira>
            {
                new Carteira()  {Codigo =  "1",  Nome = "Cobrança Simples (8050.76)\t\t\t\t\t\t\t\t   ",  Tipo = "1"},
                new Carteira()  {Codigo =  "3",  Nome = @"Cobrança Caucionada (8150.55) Reservado                   ",  Tipo = "1"},
                new Carteira()  {Codigo =  "4",  Nome = @"Cobrança em IGPM (8450.94)                                ",  Tipo = "1"},
                new Carteira()  {Codigo =  "5",  Nome = @"Cobrança Caucionada CGB Especial (8355.01) Reservado      ",  Tipo = "1"},
                new Carteira()  {Codigo =  "6",  Nome = @"Cobrança Simples Seguradora (8051.57)                     ",  Tipo = "1"},
                new Carteira()  {Codigo =  "7",  Nome = @"Cobrança em UFIR (8257.86)                                ",  Tipo = "1"},
                new Carteira()  {Codigo =  "8",  Nome = @"Cobrança em IDTR (8356.84)                                ",  Tipo = "1"},
                new Carteira()  {Codigo =  "C",  Nome = @"Cobrança Vinculada (8250.34)                              ",  Tipo = "1"},
                new Carteira()  {Codigo =  "D",  Nome = @"Cobrança CSB (8258.67)                                    ",  Tipo = "1"},
                new Carteira()  {Codigo =  "E",  Nome = @"Cobrança Caucionada Câmbio (8156.24)                      ",  Tipo = "1"},
                new Carteira()  {Codigo =  "F",  Nome = @"Cobrança Vendor (8152.17) Reservado                       ",  Tipo = "1"},
                new Carteira()  {Codigo =  "H",  Nome = @"Cobrança Caucionada Dólar (8157.05) Reservado             ",  Tipo = "1"},
                new Carteira()  {Codigo =  "I",  Nome = @"Cobrança Caucionada Compror (8351.46) Reservado           ",  Tipo = "1"},
                new Carteira()  {Codigo =  "K",  Nome = @"Cobrança Simples INCC-M (8153.06)                         ",  Tipo = "1"},
                new Carteira()  {Codigo =  "M",  Nome = @"Cobrança Partilhada (8154.70)                             ",  Tipo = "1"},
                new Carteira()  {Codigo =  "N",  Nome = @"Capital de Giro CGB ICM (6130.96) Reservado               ",  Tipo = "1"},
                new Carteira()  {Codigo =  "R",  Nome = @"Desconto de Duplicata (6030.15)                           ",  Tipo = "1"},
                new Carteira()  {Codigo =  "S",  Nome = @"Vendor Eletrônico – Valor Final (Corrigido) (6032.79)     ",  Tipo = "1"},
                new Carteira()  {Codigo =  "X",  Nome = @"Vendor BDL – Valor Inicial (Valor da NF) (6034.30)        ",  Tipo = "1"}
            };
            FormatosDeBoleto = new List<string>
            {
                "041_Boleto"
            };
        }
        /// <summary>
        /// The interpolation always yields "041_DebitoCC".
        /// </summary>
        public string CodigoDoLayout => $"041_{"DebitoCC"}";

        public string DescricaoDoLayout => "Banco Banrisul CNAB150";

        /// <summary>
        /// Expression-bodied, so every read builds a fresh list; changes a caller makes to it are
        /// lost on the next read. Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>
        {
            "041"
        };

        public List<string> Paises => new List<string>
        {
            "BR"
        };

        /// <summary>
        /// The To&lt;int&gt; extension turns the enum member into its integer value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelaDoBancoBanrisul.ObterSiglaEspeciesDeDocumentos();
        }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelaDoBancoBanrisul.OcorrenciaBancarias();
        }

        /// <summary>
        /// Assigned only in the constructor, with the single entry "041_Boleto".
        /// </summary>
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
        /// Read through PropriedadeDaLicenca on each access, so it follows that object's current
        /// value.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
