/*
 * Describes the bank's CNAB400 collection layout: fixed identifiers, one registered portfolio and
 * the boleto format list. Bank code "10001" gives both composite codes, so the layout code is
 * "10001_Cnab400" and the boleto format is "10001_Boleto". Document species, bank occurrences and
 * remittance actions are all delegated to the one TabelasDoBancoKobold instance created in the
 * constructor. The boleto modality is read from the license property object.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400
{
    public class BancoKoboldCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout, and shared by every lookup method below.
        /// </summary>
        private readonly TabelasDoBancoKobold _tabelasDoBancoKobold;

        public BancoKoboldCob400Layout()
        {
            _tabelasDoBancoKobold = new TabelasDoBancoKobold();
            PropriedadeDaLicenca = new BancoKoboldCobPropriedadeDaLicenca();

            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo = "109",
                    Nome = " 109 - Cobrança Registrada",
                    Tipo = "1"
                }
            };

            // Uses the first bank code, so this list holds the single entry "10001_Boleto".
            FormatosDeBoleto = new List<string> { $"{CodigosDeBanco.FirstOrDefault()}_Boleto" };
        }

        public string CodigoDoLayout => $"{CodigosDeBanco.FirstOrDefault()}_Cnab400";

        public string DescricaoDoLayout => "Banco Kobold CNAB400";

        /// <summary>
        /// Builds a new list on each access. The first entry also feeds CodigoDoLayout and
        /// FormatosDeBoleto.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "10001" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoKobold.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoKobold.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoKobold.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoKobold.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

    }
}
