/*
 * Maps the 400-character type-3 line: a 77-character left-aligned ChavePix, a 64-character
 * zero-filled IdLocation, 252 blanks and the sequence number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
	[FixedLengthRecord()]	
	public class BancoItauCob400Detalhe3
	{
         [FieldFixedLength(1)]
         [FieldAlign(AlignMode.Right, '0')]
         public string TipoDeRegistro = "3";

         [FieldFixedLength(77)]
         [FieldAlign(AlignMode.Left)]
         public string ChavePix;
		
         /// <summary>
         /// Right-aligned with zero fill, so a shorter identifier gains leading zeros up to 64
         /// characters.
         /// </summary>
         [FieldFixedLength(64)]
         [FieldAlign(AlignMode.Right, '0')]
         public string IdLocation;
		
		 [FieldFixedLength(252)]
         [FieldAlign(AlignMode.Left)]
         public string Brancos;

         [FieldFixedLength(6)]
         [FieldAlign(AlignMode.Right, '0')]
         public string SequencialArquivo;
	}
}
