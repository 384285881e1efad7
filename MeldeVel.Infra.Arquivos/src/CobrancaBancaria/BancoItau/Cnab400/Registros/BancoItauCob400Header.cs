/*
 * Maps the 400-character header line with record type "0". It carries the service literals, the
 * company's agency and account in the same 12-column run as the detail records (columns 27 to 38),
 * the company and bank names, and the generation date.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
	[FixedLengthRecord()]	
	public class BancoItauCob400Header
	{
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
	
	
        /// <summary>
        /// An int of width 1, so only a single digit fits in column 2.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
			
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralRemessa;
	
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;
			
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralServico;
		
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
		
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;
		
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
		
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;
		
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]      
        public string NomeDaEmpresa;	

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;
			
        /// <summary>
        /// Columns 95 to 100, written as two-digit day, month and year; the 294 blanks that follow
        /// fill columns 101 to 394.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;		
	
        [FieldFixedLength(294)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

        /// <summary>
        /// Columns 395 to 400, zero-filled to six digits, so "1" becomes "000001".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo; 
		
	}
}
