/*
 * Describes one 250-column fixed-width line for FileHelpers. Each public field, in declaration
 * order, takes the next run of columns set by FieldFixedLength, and its attributes decide whether
 * the text stays a string or becomes an int, DateTime or decimal. Each money amount is split into
 * a one-column sign field followed by an unsigned magnitude parsed by Convert2Decimal. The
 * converter never sees the sign, so a consumer has to combine the two. The required fields end at
 * column 235, and the four FieldOptional fields after them run to column 250. Sequencia has no
 * columns.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14
{
    /// <summary>
    /// AllowLessChars lets the last field of a line be shorter than its declared width instead of
    /// failing the whole line.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro1DetalheRoV14
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;//num(1)
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;//num(10)
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroRo;//num(7)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;//num(2)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FillerParcela;//alfa(1)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PlanoParcela;//num(2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTransacao;//num(2)
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataEmissaoRo;//num(6)
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataPrevisaoDePagamento;//num(6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]        
        public string DataEnvioAoBanco;//num(6)
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorBruto;//alfa(1)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorBruto;//num(13)
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalTaxaAdministracao;//alfa(1)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorTaxaAdministracao;//num(13)
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorRejeitado;//alfa(1)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorRejeitado;//num(13)
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Left, ' ')]        
        public string SinalValorLiquido;//alfa(1)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorLiquido;//num(13)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCredito;//num(4)
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCredito;//num(5)
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteCredito;//num(14)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusDoPagamento;//num(2)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeCvAceito;//num(6)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;//alfa(2)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeCvRejeitado;//num(6)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaAceleracao;//alfa(1)
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataDeCapturaTransacao;//num(6)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string MotivoAjuste;//num(2)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorComplementar;//num(13)
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoAntecipacao;//alfa(1)
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroOrdemAntecipacao;//num(9)
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Left, ' ')]        
        public string SinalValorBrutoAntecipado;//alfa(1)
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorBrutoAntecipado;//num(13)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;//num(3)
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroIdRo;//num(22)
        [FieldFixedLength(4)]//2 inteiras e 2 decimais
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualTaxaAdmin;//num(4)
        [FieldFixedLength(5)]//3 inteiras e 2 decimais
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTarifaPorTransacao;//num(5)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal TaxaRecebaRapido;//num(4)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeiodeCaptura;//num(2)
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoTerminal;//num(8)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;//num(3)
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string MatrizPagamento;//num(10)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]        
        [FieldOptional]
        public string ReenvioDePagamento;//alfa(1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        [FieldOptional]        
        public string ConceitoAplicado;//alfa(1)
        [FieldFixedLength(3)]//num(3)
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;//num(3)

        /// <summary>
        /// FieldHidden keeps Sequencia out of the column layout, so FileHelpers neither reads nor
        /// writes it. It stays 0 unless code outside this class sets it.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }
}
