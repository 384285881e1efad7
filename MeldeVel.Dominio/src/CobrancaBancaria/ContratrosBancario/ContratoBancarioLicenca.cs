/*
 * Describes a licence attached to a bank contract: file, modality, bank, wallet, agency and drawer
 * data, plus the licence properties object.
 */
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioLicenca
    {
        /// <summary>
        /// Both nested objects are created here, so a new licence starts with non-null
        /// ArquivoCobranca and PropriedadeDaLicenca.
        /// </summary>
        public ContratoBancarioLicenca()
        {
            ArquivoCobranca = new ArquivoCobranca();
            PropriedadeDaLicenca = new ContratoBancarioPropriedadeDaLicenca();
        }

        public int Codigo { get; set; }
        public int ArquivoId { get; set; }
        public string NomeDoArquivo { get; set; }
        /// <summary>
        /// ModalidadeEnum has no storage of its own and casts ModalidadeId both ways. Any integer
        /// in ModalidadeId reads back unchanged, even one that matches no enum member.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeEnum { get => (ModalidadeDeBoletoEnum)ModalidadeId; set => ModalidadeId = (int)value; }
        public int ModalidadeId { get; set; }
        public string ModalidadeDescricao { get; set; }

        public int ContratoId { get; set; }

        public string OutrasInformacoes { get; set; }

        public string Agencia { get; set; }

        public ArquivoCobranca ArquivoCobranca { get; set; }

        public ContratoBancarioPropriedadeDaLicenca PropriedadeDaLicenca { get; set; }

        public string BancoCodigo { get; set; }

        public string CarteiraCodigo { get; set; }

        public bool OrigemBanco { get; set; }

        public string LayoutRemessa { get; set; }

        public string CarteiraNome { get; set; }

        public string SacadorAvalista { get; set; }

        public bool GerarRegistroNotaFiscalNaRemessa { get; set; }

        public string CnpjCpfSacador { get; set; }
    }
}
