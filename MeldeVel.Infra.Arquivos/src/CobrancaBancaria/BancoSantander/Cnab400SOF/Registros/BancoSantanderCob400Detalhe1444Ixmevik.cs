/*
 * Extends the detail-1 layout with a 44-character ChaveNfe, right-aligned and zero-padded, giving
 * 444-character lines.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros {
	[FixedLengthRecord]
	public class BancoSantanderCob400Detalhe1444Ixmevik : BancoSantanderCob400Detalhe1Ixmevik {
		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Right, '0')]
		public String ChaveNfe;
	}
}
