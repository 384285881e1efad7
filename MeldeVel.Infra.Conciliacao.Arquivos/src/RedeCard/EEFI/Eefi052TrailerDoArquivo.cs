using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Fixed-width layout for record type '052': the file trailer. Its counts and totals cover the
    /// whole file, across every headquarters PV, and the layout says absent categories are sent as
    /// zero rather than blank. That matters because the int and decimal fields have no optional
    /// marker: a blank field fails conversion. QuantidadeDeRegistro is six digits, so it cannot
    /// exceed 999999. NrPvGrupo is kept as a string because the layout fills it with a fixed nines
    /// pattern rather than a real PV number. Declaration order sets column positions, ending at
    /// column 100.
    /// </summary>
    [FixedLengthRecord]
    public class Eefi052TrailerDoArquivo
    {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO '052'
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 2 COL 004 007 9(004) QUANTIDADE DE PV-MATRIZ 
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDePvMatriz;

        // 3 COL 008 013 9(006) QUANTIDADE DE REGISTRO 
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistro;

        // 4 COL 014 022 X(009) NR PV GRUPO ‘999999999’
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrPvGrupo;

        // 5 COL 023 026 9(004) QTD TOTAL RESUMO NO GRUPO 
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeTotalResumoNoGrupo;

        // 6 COL 027 041 9(015)V99 VALOR TOTAL DOS CRÉDITOS NORMAIS VALOR TOTAL DOS
        // CRÉDITOS COM DESTINO ‘N’. CASO NÃO EXISTA DEVE SER ZERO.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalDosCreditosNormais;

        // 7 COL 042 047 9(006) QTD. ANTECIPADOS QTD. DE CREDITOS ANTECIPADOS (ENTRADA ANT.)
        // ‘A’ CASO NÃO EXISTA DEVE SER ZERO.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeAntecipados;

        // 8 COL 048 062 9(015)V99 VALOR TOTAL ANTECIPADO VALOR DOS CRÉDITOS ANTECIPADOS
        // (ENTRADA ANT.) ‘A’ CASO NÃO EXISTA DEVE SER ZERO.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalAntecipado;

        // 9 COL 063 066 9(004) QTD.AJUSTE A CRÉDITO QTD. DE SERVIÇOS DE AJUSTE (CLI=41). CASO
        // NÃO EXISTA DEVE SER ZERO.
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeAjusteACredito;

        // 10 COL 067 081 9(015)V99 VALOR TOTAL DE AJUSTE A CRÉDITO VALOR TOTAL DO AJUSTE A
        // CRÉDITO. AJUSTE (CLI=71). CASO NÃO EXISTA DEVE SER ZERO.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalDeAjusteACredito;

        // 11 COL 082 085 9(004) QTD. DE AJUSTE A DÉBITO QTD. DE SERVIÇOS DE AJUSTE À DÉBITO
        // (PCC=11) CASO NÃO EXISTA DEVE SER ZERO.
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeAjusteADebito;

        // 12 COL 086 100 9(015)V99 VALOR TOTAL DE AJUSTE A DÉBITO VALOR TOTAL DO AJUSTE A
        // DÉBITO. AJUSTE (CLI=72) + AJUSTE (DBI=12) CASO NÃO EXISTA DEVE SER ZERO.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalDeAjusteADebito;
    }
}
