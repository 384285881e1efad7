/*
 * Describes the Safra CNAB400 billing layout for bank 422 in Brazil: its code and description, two
 * carteiras, three boleto formats and the license settings from
 * BancoSafraCob400PropriedadeDaLicenca. Document species, their siglas, remittance actions and
 * bank occurrences are not stored here. Each call reads them from the one TabelasDoBancoSafra400
 * instance made in the constructor. ModalidadeDeBoleto is forwarded from the license object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400
{
    public class BancoSafraCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoSafra400 _tabelasBancoSafra;

        public BancoSafraCob400Layout()
        {
            _tabelasBancoSafra = new TabelasDoBancoSafra400();

            PropriedadeDaLicenca = new BancoSafraCob400PropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    // Each carteira pairs a two-digit code with a one-digit Tipo: "01" simple
                    // billing is type 1 and "02" linked billing is type 2.
                    Codigo = "01",
                    Nome = "01  - Cobrança Simples",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "02",
                    Nome = "02  - Cobrança Vinculada",
                    Tipo = "2"
                }
            };

            FormatosDeBoleto = new List<string>
            {
                "422_Boleto",
                "422_BoletoLogoBancoRecibo",
                "422_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "422_Cnab400";
        public string DescricaoDoLayout => "Banco Safra CNAB400";

        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so changes made to a returned
        /// list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>
        {
            "422"
        };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasBancoSafra.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasBancoSafra.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
            => _tabelasBancoSafra.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasBancoSafra.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Reads through to the license object, so this layout reports NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
