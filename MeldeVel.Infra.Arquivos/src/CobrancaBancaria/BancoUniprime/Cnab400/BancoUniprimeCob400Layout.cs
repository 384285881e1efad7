/*
 * Describes the CNAB400 remittance layout for bank code 084. It gives fixed identifiers and one
 * wallet, "009". It lists three boleto formats and reads its boleto modality from the license
 * property. The constructor creates one TabelasDoBancoUniprime instance. The document-species,
 * occurrence and remittance-action lookups are all passed to that instance, so this class holds no
 * table data of its own.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400
{
    internal class BancoUniprimeCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor and shared by every table lookup of this layout.
        /// </summary>
        private readonly TabelasDoBancoUniprime _tabelasDoBancoUniprime;

        public BancoUniprimeCob400Layout()
        {
            _tabelasDoBancoUniprime = new TabelasDoBancoUniprime();
            PropriedadeDaLicenca = new BancoUniprimePropriedadeDaLicenca();
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo = "009",
                    Nome = "009 - Carteira Padrão Banco Uniprime Cnab400",
                    Tipo = "1",
                },
            };

            FormatosDeBoleto = new List<string>()
            {
                "084_Boleto",
                "084_BoletoComprovanteEntrega",
                "084_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "084_CNAB400";
        public string DescricaoDoLayout => "Banco Uniprime CNAB400";
        /// <summary>
        /// These lists are built anew on each read, so a caller that changes one does not affect
        /// later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "084" };
        public List<string> Paises => new List<string>() { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoUniprime.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoUniprime.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoUniprime.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoUniprime.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Reads through PropriedadeDaLicenca, which the constructor sets, so it holds for the
        /// whole life of the object.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
