/*
 * Maps a 240-column detail record with TipoRegistro 3 and segment letter J, whose CodigoRegistro
 * defaults to 52, identifying the payer and the beneficiary by inscription type, number and name.
 * Up to column 131 it has the same widths as InterPag240PixSegmentoJ52ChavePix. After that it has
 * a 56-column blank and a 53-column NumeroDoc.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote2
{
    [FixedLengthRecord]
    public class InterPag240PixSegmentoJ52
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "077";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "J";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoFebraban;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "52";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        /// <summary>
        /// TipoDeInscricaoPagador is an int but TipoDeInscricaoBeneficiario is a string; each fills
        /// one zero-padded column.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoPagador;

        /// <summary>
        /// An 11-digit CPF is written with four leading zeros to fill the 15 columns, and the
        /// beneficiary number is handled the same way.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Right-aligned with zeros across the final 53 columns, 188-240.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoc;
    }
}
