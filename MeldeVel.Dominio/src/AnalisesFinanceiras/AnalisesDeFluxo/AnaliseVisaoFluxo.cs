/*
 * Carries one financial-flow analysis row: document, transaction line, accounts, partner, origin
 * document, boleto, contract, branch, project and period labels, with debit, credit and balance
 * amounts. Most members are plain settable values for a query or mapper to fill. A few are
 * computed on every read. TipoFluxoDescricao and TipoMovimentoNome come from casting the stored
 * ints to their enums. Contrato is built from ContratoId and ContratoNome. Dia, Semana, Decendio
 * and Quizena are parsed from their matching *Nome labels. Detalhes can hold child rows of the
 * same type, so one instance can head a nested breakdown.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    public class AnaliseVisaoFluxo
    {
        public int TipoFluxo { get; set; }
        /// <summary>
        /// Not stored: the int is cast to TipoFluxoFinanceiroEnum and GetDescription is called on
        /// each read, so changing TipoFluxo changes this text at once.
        /// </summary>
        public string TipoFluxoDescricao { get => ((TipoFluxoFinanceiroEnum)TipoFluxo).GetDescription(); }
        public string? TipoDocumento { get; set; }
        public int DocumentoId { get; set; }
        public string? NumeroDocumento { get; set; }
        public DateTime Data { get; set; }
        public int TransacaoId { get; set; }
        public int TransacaoLinha { get; set; }
        public string? ContaTransacao { get; set; }
        public string? ContaTransacaoNome { get; set; }
        public int TipoMovimento { get; set; }
        /// <summary>
        /// Derived on each read in the same way from TipoMovimento, cast to
        /// TipoMovimentoFluxoFinanceiroEnum.
        /// </summary>
        public string? TipoMovimentoNome { get => ((TipoMovimentoFluxoFinanceiroEnum)TipoMovimento).GetDescription(); }
        public decimal Debito { get; set; }
        public decimal Credito { get; set; }
        public decimal Saldo { get; set; }
        public string? Conta { get; set; }
        public string? ContaNome { get; set; }
        public string? ContaContraPartida { get; set; }
        public string? ContaContraPartidaNome { get; set; }
        public string? ParceiroCodigo { get; set; }
        public string? ParceiroNome { get; set; }
        public string? ParceiroFantasia { get; set; }
        public string? ObservacaoDiario { get; set; }

        public string? TipoDocOrigem { get; set; }
        public int DocOrigemId { get; set; }
        public int DocOrigemSerial { get; set; }
        public int DocOrigemParcela { get; set; }
        public int TransacaoIdOrigem { get; set; }
        public int TransacaoOrigemLinha { get; set; }
        public string? ObservacaoOrigem { get; set; }
        public int BoletoStatus { get; set; }
        public string? BoletoStatusNome { get; set; }
        public int BoletoSituacao { get; set; }
        public string? BoletoSituacaoNome { get; set; }
        public string? FormaDePagamento { get; set; }
        public int ContratoId { get; set; }
        public string? ContratoNome { get; set; }
        /// <summary>
        /// Only a positive ContratoId yields text: ContratoId 15 with ContratoNome "Obra" gives
        /// "15- Obra"; zero or a negative id gives "".
        /// </summary>
        public string Contrato { get => ContratoId > 0 ? $"{ContratoId}- {ContratoNome}" : ""; }
        public string? CategoriaFinanceira { get; set; }
        public string? CategoriaFinanceiraNome { get; set; }
        public int FilialId { get; set; }
        public string? FilialNome { get; set; }
        public int ItemFluxoCaixa { get; set; }
        public string? ItemFluxoCaixaNome { get; set; }
        public string? Projeto { get; set; }
        public string? ProjetoNome { get; set; }

        /// <summary>
        /// The null! initializer only silences the nullable warning, so the list is null until
        /// someone assigns it; callers must set it before adding or enumerating.
        /// </summary>
        public List<AnaliseVisaoFluxo> Detalhes { get; set; } = null!;
        public string? DiaNome
        {
            get; set;
        }
        public int Dia
        {
            get
            {
                // Takes the text before the first '-' of DiaNome, trims it and converts it with
                // To<int>. For "05 - Segunda" the converted text is "05". A null DiaNome becomes
                // "0". Dia has no setter, so it changes only through DiaNome.
                return (DiaNome?.Split('-')[0] ?? "0").Trim().To<int>();
            }
        }
        public int Semana
        {
            get
            {
                // Same parse as Dia, applied to SemanaNome; a null label falls back to "0".
                return (SemanaNome?.Split('-')[0] ?? "0").Trim().To<int>();
            }
        }
        /// <summary>
        /// Setting this label is the only way to change Semana.
        /// </summary>
        public string? SemanaNome
        {
            get
            {
                return _semanaNome;
            }
            set
            {
                _semanaNome = value;
            }
        }

        public int Decendio
        {
            get
            {
                // Same prefix-before-dash parse, applied to DecendioNome.
                return (DecendioNome?.Split('-')[0] ?? "0").Trim().To<int>();
            }
        }

        /// <summary>
        /// Setting this label is the only way to change Decendio.
        /// </summary>
        public string? DecendioNome
        {
            get
            {
                return _decendioNome;
            }
            set
            {
                _decendioNome = value;
            }
        }

        public int Quizena
        {
            get
            {
                // Same prefix-before-dash parse, applied to QuizenaNome.
                return (QuizenaNome?.Split('-')[0] ?? "0").Trim().To<int>();
            }
        }

        /// <summary>
        /// Setting this label is the only way to change Quizena.
        /// </summary>
        public string? QuizenaNome
        {
            get
            {
                return _quizenaNome;
            }
            set
            {
                _quizenaNome = value;
            }
        }

        /// <summary>
        /// Unlike Dia through Quizena, Mes and MesNome are stored separately, so nothing keeps them
        /// consistent; the same holds for Trimestre, Semestre and Ano with their labels.
        /// </summary>
        public int Mes
        {
            get;
            set;
        }

        public string? MesNome
        {
            get;
            set;
        }

        public int Trimestre
        {
            get;
            set;
        }

        public string? TrimestreNome
        {
            get;
            set;
        }

        public int Semestre
        {
            get;
            set;
        }

        public string? SemestreNome
        {
            get;
            set;
        }

        /// <summary>
        /// Ano is a string, while the other period numbers are ints.
        /// </summary>
        public string? Ano
        {
            get;
            set;
        }

        public string? AnoNome
        {
            get;
            set;
        }

        public string? ParceiroCnpjCpf
        {
            get;
            set;
        }

        public string? CentroDeCusto
        {
            get;
            set;
        }

        public DateTime? DataDocumento
        {
            get;
            set;
        }
        /// <summary>
        /// These backing fields are read and written only by the SemanaNome, DecendioNome and
        /// QuizenaNome accessors.
        /// </summary>
        private string? _semanaNome;
        private string? _decendioNome;
        private string? _quizenaNome;
    }
}
