/*
 * Maps the 400-character type-2 line: the record type, a one-character code, a date, an amount,
 * 371 blanks and the six-digit sequence number.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
	[FixedLengthRecord()]	
	public class BancoItauCob400Detalhe2
	{
         [FieldFixedLength(1)]
         [FieldAlign(AlignMode.Right, '0')]
         public string TipoDeRegistro = "2";
	
         [FieldFixedLength(1)]
         [FieldAlign(AlignMode.Left)]
         public string CodigoDaMulta;

         /// <summary>
         /// Unlike the type-1 dates, this one is eight characters long with a four-digit year, so
         /// its width and format string must change together.
         /// </summary>
         [FieldFixedLength(8)]
         [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
         public DateTime DataVencimento;

         [FieldFixedLength(13)]
         [FieldAlign(AlignMode.Right, '0')]
         [FieldConverter(typeof(TwoDecimalsConverter))]
         public decimal ValorDaMulta;

         [FieldFixedLength(371)]
         [FieldAlign(AlignMode.Left)]
         public string Brancos1;

         [FieldFixedLength(6)]
         [FieldAlign(AlignMode.Right, '0')]
         public string SequencialArquivo;
	}
}
