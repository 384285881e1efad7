/*
 * Holds the criteria for searching bank collection slips: lists of codes and numbers, date ranges,
 * single identifiers and paging values. The constructor creates each of the ten list properties
 * empty, so callers can add items straight away and a check on Count finds zero rather than null.
 * The setters are public, though, so a caller can still replace any list with null after
 * construction.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Sbo.Documentos;
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public class FiltroBoletoCobranca
    {
        #region Construtores

        public FiltroBoletoCobranca()
        {
            StatusIds = new List<int>();
            EmpresaIds = new List<int>();
            IdsDoDocumento = new List<IdDoDocumento>();
            NossosNumeros = new List<string>();
            NumerosDeControles = new List<string>();
            SituacaoIds = new List<int>();
            TiposCobranca = new List<int>();
            TxIdsPix = new List<string>();
            NumerosNfse = new List<string>();
            NumerosSerial = new List<string>();
        }

        #endregion

        #region Propriedades

        public List<int> EmpresaIds { get; set; }
        public List<IdDoDocumento> IdsDoDocumento { get; set; }
        /// <summary>
        /// Paging values; both default to 0, and nothing here checks that they are non-negative.
        /// </summary>
        public int LimitarLinha { get; set; }
        public int PularLinhas { get; set; }
        public string ParceiroCodigo { get; set; }
        public int ContratoId { get; set; }
        public int ParcelaId { get; set; }
        /// <summary>
        /// Each Inicio/Final pair bounds one range; being nullable, either end can be left open
        /// instead of holding a placeholder date.
        /// </summary>
        public DateTime? VencimentoInicio { get; set; }
        public DateTime? VencimentoFinal { get; set; }
        public DateTime? EmissaoInicio { get; set; }
        public DateTime? EmissaoFinal { get; set; }
        public DateTime? LancamentoInicio { get; set; }
        public DateTime? LancamentoFinal { get; set; }
        public List<int> StatusIds { get; set; }
        public List<int> SituacaoIds { get; set; }
        public string SerialNota { get; set; }

        /// <summary>
        /// Takes many serials, alongside the single SerialNota above.
        /// </summary>
        public List<string> NumerosSerial { get; set; }
        public string Projeto { get; set; }
        /// <summary>
        /// Enum properties start at their enum's zero value unless set.
        /// </summary>
        public ProcessoDoServicoEnum Processo { get; set; }
        public List<string> NossosNumeros { get; set; }
        public List<string> NumerosDeControles { get; set; }
        public List<string> TxIdsPix { get; set; }
        public string BancoDeDadosEmpresa { get; set; }
        public bool NaoImprimirBoletoRenegociacao { get; set; }
        public string UfCobranca { get; set; }
        public string CodigoMunicipioCobranca { get; set; }
        public List<int> TiposCobranca { get; set; }
        public bool PreencherCobos { get; set; }
        public DateTime? DataDoPagamentoInicio { get; set; }
        public DateTime? DataDoPagamentoFinal { get; set; }
        public string MeioDePagamento { get; set; }
        public List<string> NumerosNfse { get; set; }
        public TipoOrdenacaoEnum TipoOrdenacao { get; set; }
        public int OperacaoId { get; set; }

        #endregion
    }
}
