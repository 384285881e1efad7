using MeldeVel.Infra.Arquivos.Conversores;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240.Registros
{
	/// <summary>
	/// File header record, 240 columns in total. The field order and widths must add up to 240,
	/// because FileHelpers slices the line strictly in declaration order.
	/// </summary>
	[FixedLengthRecord()]
	public class ExtratoCnab240IndusvalHeaderArquivo
	{
		// Banco 653 BANCO INDUSVAL S.A.
		/// <summary>
		/// Campo 001 Código do Banco na Compensação
		/// Número do código do Banco na COMPE
		/// Default: 653
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		/// <summary>
		/// Campo 002 Lote de Serviço
		/// Número do lote para cada conjunto de transação do tipo header de lote, detalhe segmento e trailler de lote
		/// Default: 0000
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		/// <summary>
		/// Campo 003 Tipo de Registro
		/// Constante
		/// Default: 0
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		/// <summary>
		/// Campo 004 Uso Exclusivo FEBRABAN/CNAB
		/// </summary>
		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// Campo 005 Tipo de Inscrição da Empresa
		/// Código do tipo da inscrição da empresa
		/// 1 CPF
		/// 2 CNPJ
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeInscricao;

		/// <summary>
		/// Campo 006 Número de Inscrição da Empresa
		/// Valor das 14 posições do CNPJ completo
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricao;

		/// <summary>
		/// Campo 007 Uso Exclusivo FEBRABAN/CNAB
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// Campo 008 Código da Agência da Conta Corrente
		/// Agência – contendo as agências da instituição conta corrente (valor das 5 primeiras posições do Campo 087)
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		/// <summary>
		/// Campo 009 Zeros não usados
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros;

		/// <summary>
		/// Campo 010 Número da Conta Corrente da Empresa
		/// Número da conta corrente (campos 052 até 055)
		/// </summary>
		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		/// <summary>
		/// Campo 011 Dígito da Conta
		/// Zeros não usados
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros2;

		/// <summary>
		/// Campo 012 Nome da Empresa
		/// Nome da empresa
		/// </summary>
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeEmpresa;

		/// <summary>
		/// Campo 013 Nome do Banco
		/// Nome do banco
		/// </summary>
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeBanco;

		/// <summary>
		/// Campo 014 Uso Exclusivo FEBRABAN/CNAB
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		/// <summary>
		/// Campo 015 Código Remessa/Retorno
		/// 0 – remessa (cliente → banco)
		/// 1 -  retorno (banco →  cliente)
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRemessaRetorno;

        /// <summary>
        /// Campo 016 Data de Geração do Arquivo
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

		/// <summary>
		/// Campo 017 Hora da Geração do Arquivo
		/// </summary>
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "HHmmss")]
		public DateTime HoraGeracao;

		/// <summary>
		/// Campo 018 Zeros não usados
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros3;

		/// <summary>
		/// Campo 019 Uso Exclusivo FEBRABAN/CNAB
		/// </summary>
		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;
	}
}
