/*
 * Maps one 240-character CNAB 240 segment Y line with the Pagador's inscription, name, address,
 * district, split postal code, city and state. It uses the same widths and order as
 * BancoBTGCob240SegmentoY1, so both produce identical column positions. Here nothing presets
 * CodigoRegistroOpcional, so every instance depends on the caller to set the code written at
 * positions 18-19.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBTGCob240SegmentoY3
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRemessa;

        /// <summary>
        /// Unlike in BancoBTGCob240SegmentoY1, nothing presets this value, so the caller supplies
        /// the two-digit code. A single digit such as "3" is written as "03".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoRegistroOpcional;//CNAB 05 a 06

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoInscricao;// cnab07

        /// <summary>
        /// Zero-padded to 15 characters, so an 11-digit number is written with four leading zeros.
        /// TipoInscricao before it is a separate one-character column.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroInscricao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroPagador;

        /// <summary>
        /// Positions 131-135, followed by the 3-digit suffix at 136-138. Both are zero-padded.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepPagador;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SufixoCep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadePagador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UFPagador;

        /// <summary>
        /// Positions 156-240, 85 characters of space padding that bring the line to its full 240.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;
    }
}
