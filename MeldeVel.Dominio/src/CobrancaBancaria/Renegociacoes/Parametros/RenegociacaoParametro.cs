/*
 * Holds one company's renegotiation settings: accounting account codes with their display names,
 * default interest, fine, fee and discount percentages, custom email subject and body, logo data
 * and report layout. It has no logic of its own apart from the logo name, which is read from the
 * attached logo file.
 */
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios;
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros
{
    public class RenegociacaoParametro
    {
        #region Atributos
        public int Codigo { get; set; }

        public string ContaRenegociacao { get; set; }
        public string ContaRenegociacaoNome { get; set; }

        public string ContaTaxaRenegociacao { get; set; }
        public string ContaTaxaRenegociacaoNome { get; set; }

        public string ContaJurosRenegociacao { get; set; }
        public string ContaJurosRenegociacaoNome { get; set; }

        public string ContaMultaRenegociacao { get; set; }
        public string ContaMultaRenegociacaoNome { get; set; }

        public string ContaControleRenegociacao { get; set; }
        public string ContaControleRenegociacaoNome { get; set; }

        public int SequenciaGerencial { get; set; }

        public string CodigoImposto { get; set; }
        public string ImpostoNome { get; set; }

        public decimal PercentualJuros { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal PercentualTaxa { get; set; }
        public decimal PercentualDesconto { get; set; }
        /// <summary>
        /// When true, the user may change the discount, interest, fine and fee values suggested by
        /// the percentages above.
        /// </summary>
        public bool PermitirEditarDescontoJurosMultaTaxa { get; set; }

        /// <summary>
        /// When false, the renegotiation validator skips its single-control-account check. When
        /// true, every renegotiated installment must share one control account.
        /// </summary>
        public bool UsarContaControleDocumentoOrigem { get; set; }

        public string ObservacaoDoDiario { get; set; }

        public int EmpresaId { get; set; }

        public DateTime DataCadastro { get; set; }

        public string UtilizacaoCodigo { get; set; }

        public int CondicaoPagamento { get; set; }

        public string EmailAssuntoCustomizado { get; set; }

        public string EmailMensagemCustomizada { get; set; }
        public int LogoId { get; set; }
        public int LogoAltura { get; set; }
        public int LogoLargura { get; set; }
        /// <summary>
        /// Read-only in practice: the getter returns the attached logo file's name, or an empty
        /// string when no logo is attached. The empty setter discards any value assigned, so
        /// serializers or mappers can write to it without error.
        /// </summary>
        public string NomeLogo
        { 
            get => LogoEmpresa?.Nome ?? string.Empty;
            set { }
        }

        public string DiretorioENomeLogo { get; set; }
        
        public ArquivoCobranca LogoEmpresa { get; set; }

        /// <summary>
        /// Key of the report layout; the layout's in-memory report is what the email service passes
        /// to the PDF printer.
        /// </summary>
        public int LayoutReletorioId { get; set; }

        public RenegociacaoLayoutRelatorio LayoutRelatorio { get; set; }
        public string EmpresaDescricao { get; set; }
        #endregion
    }
}
