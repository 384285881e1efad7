/*
 * FileHelpers fixed-length record for the file trailer line, with record type preset to "9". Its
 * field widths add up to 240 characters in declaration order, and the caller supplies the batch
 * and record counts.
 */
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
#pragma warning disable 1591

    [FixedLengthRecord]
	public class BancoBanrisulCob240Trailer
	{

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Right-aligned with '9' as the pad character, so a value shorter than four characters is
        /// filled with nines on the left, e.g. "1" becomes "9991".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;


    }

#pragma warning restore 1591

}
