/*
 * Binds the 240-character file trailer line, record type 9, to FileHelpers fields in declaration
 * order, carrying the lot count as an int and the record count as caller-formatted text, both as
 * six zero-padded digits.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    /// Nome do Layout: PAG.90 - TRAILLER DE ARQUIVO
    /// BANCO: 246 – BANCO BANCO ABC BRASIL, S.A.
    /// Origem: Documento de layout Banco_ABC_brasil_pag240_V080_Pag_990_lay_v1.01_08-08-2023.pdf
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240TrailerDoArquivo
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// Padded on the left with 9 instead of 0, so an empty lot code is written 9999 and a value
        /// of 1 would become 9991.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        [FieldFixedLength(211), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
