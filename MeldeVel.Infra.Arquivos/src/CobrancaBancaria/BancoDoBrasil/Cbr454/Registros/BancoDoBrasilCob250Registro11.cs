using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Registros
{
    /// <summary>
    /// The widths add up to 250, the same as the other records. TipoDeRegistro closes the line at
    /// columns 249 and 250, after TotalParcelasCarne.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoDoBrasilCob250Registro11
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;
        
        /// <summary>
        /// The number is zero-padded to 15 digits, so the value kept here should hold digits only.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;
        
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;
        
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;
        
        /// <summary>
        /// This is right-aligned with zeros, so a 7-digit value gains a leading zero.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;
        
        /// <summary>
        /// Longer city names have no room beyond these 18 characters.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;
        
        /// <summary>
        /// Dates are written as a two-digit year, so 5 March 2024 becomes "050324". DataVencimento
        /// follows the same rule.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataDeEmissao;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// N = Não aceito
        /// A = Aceito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// 01 = Titulo cobranca simples. Se NF = Nota Fiscal
        /// 02 = Cheque
        /// 03 = Duplicata Mercantil
        /// 04 = Nota Promissoria
        /// 05 = Recibo
        /// 06 = Apolice de Seguro
        /// 07 = Vinculados a Empreendimentos Imobiliarios
        /// 08 = Conta de Presentacao de Servicos. Nas carteiras 17-Modalidade Rapida e 31-Cobranca Caucionada / Vinculada, utilizar apenas a especie 08
        /// 09 = Letra de Cambio
        /// 10 = Nota de Debito. Nas carteiras 17-Modalidade Rapida e 31-Cobranca Caucionada / Vinculada, utilizar apenas a especie 10.
        /// 11 = Duplicata de Prestacao de Servicos
        /// 12 = Nota de Seguro
        /// 13 = Recibo de Aluguel. Nas carteiras 17-Modalidade Rapida e 31-Cobranca Caucionada / Vinculada, utilizar apenas a especie 13.
        /// 14 = Nota de Credito Comercial
        /// 15 = Recibo de Sinistro Segurado pela CSE
        /// 16 = Tarifa de Permanencia CSE
        /// 17 = Tarifa de Armazenagem CSE
        /// 18 = Outros ISE
        /// 19 - Outros Creditos - CPA
        /// 20 = Cobranca de Debito Automatico Simultaneo
        /// 22 = Duplicata Rural
        /// 23 = Cobranca de Debito Automatico
        /// 24 = Credito de Debito Automatico
        /// 25 = Cadastramento de Debito Automatico
        /// 26 = Estorno de Debito Automatico de Intercambio
        /// 27 = Estorno de Debito Automatico por Devolucao
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EspecieDoTitulo;
     
        /// <summary>
        /// Seven digits, matching ConvenioMascara "0000000" in the license properties.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenvio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroControle;

       
        /// <summary>
        /// Ten digits, matching NossoNumeroMascara "0000000000".
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroCedente;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Moeda;

        /// <summary>
        /// The 15 characters hold whatever text FiveDecimalsConverter produces, zero-padded on the
        /// left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public decimal QuantidadeMoedaVariavel;

        /// <summary>
        /// The 15 characters hold whatever text TwoDecimalsConverter produces, zero-padded on the
        /// left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrazoProtesto;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoBanco;

        /// <summary>
        /// DBB - Código incluído para realização dos eventos simultâneos de Carnê – Modalidade Padrão (carteiras 11 e 12 no mesmo dia), mediante confirmação do Banco do Brasil.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalParcelasCarne;

        /// <summary>
        /// No Campo “Tipo de registro” deverá ser utilizado o código “11”
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "11";

    }
}
