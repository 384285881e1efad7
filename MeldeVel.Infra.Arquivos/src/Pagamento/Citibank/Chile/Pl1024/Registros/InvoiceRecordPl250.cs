/*
 * Defines the 250-character invoice line that the remittance generator writes right after each pay
 * record and that the return reader recognises by its 250-character length. FileHelpers lays the
 * fields out in declaration order, with widths 10+3+3+15+8+4+75+132 = 250. Text fields are
 * left-aligned and padded with spaces, and numeric fields are right-aligned and padded with zeros,
 * so a NumeroSequencial of 7 is written as "00000007".
 */
using FileHelpers;
using System.Diagnostics.CodeAnalysis;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024.Registros
{
    [FixedLengthRecord]
    public class InvoiceRecordPl250
    {
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCliente;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
#pragma warning disable S1075 // URIs should not be hardcoded
        public string TipoRegistro = "VOI";
#pragma warning restore S1075 // URIs should not be hardcoded

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "152";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciasTransacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SubSequencia;

        [FieldFixedLength(75)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DetalhesDoPagamento;

        [FieldFixedLength(132)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
