/*
 * Defines the 250-character legal document line that the remittance generator writes after each
 * invoice line, with widths 10+3+3+15+8+4+1+65+141 = 250 in declaration order. TipoRegistro
 * defaults to "LEG" and NumeroPaisCliente to "152". The generator fills the account, references,
 * sequence and subsequence, and sets the document type to "A". It leaves the description and the
 * blank filler unassigned.
 */
using FileHelpers;
using System.Diagnostics.CodeAnalysis;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024.Registros
{
    [FixedLengthRecord]
    public class LegalDocumentRecordPl250
    {
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCliente;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
#pragma warning disable S1075 // URIs should not be hardcoded
        public string TipoRegistro = "LEG";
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumentoLegal;

        [FieldFixedLength(65)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoLegal;

        [FieldFixedLength(141)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
