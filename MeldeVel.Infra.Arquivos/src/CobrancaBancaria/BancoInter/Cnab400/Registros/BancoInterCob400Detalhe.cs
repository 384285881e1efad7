using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros
{
    /// <summary>
    /// Type 1 detail layout, 400 characters in total. ExactLength makes FileHelpers reject any line
    /// of a different length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400Detalhe
    {
        /// <summary>Tipo de Registro, Campo numérico conteúdo 1, posição 001 a 001</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>Brancos, Campo alfanumérico conteúdo Brancos, posição 002 a 020</summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>Carteira, Campo numérico conteúdo Código da Carteira, posição 021 a 023</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        /// <summary>Agência, Campo numérico conteúdo 0001, posição 024 a 027</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>Conta Corrente, Campo numérico, posição 028 a 037</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>Número Controle, Campo alfanumérico conteúdo zeros, posição 038 a 062</summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroControle;

        /// <summary>Brancos, campo alfanumérico conteúdo BRANCOS, posição 063 a 065</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>Código da Multa Campo numérico ZERO, posição 066 a 066</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Multa;

        /// <summary>Valor da Multa Campo numérico ZERO, posição 067 a 079</summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        /// <summary>Percentual da Multa Campo numérico ZERO, posição 080 a 083</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualMulta;

        /// <summary>Data da Multa Campo numérico ZEROS, posição 084 a 089</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>Nosso Número Campo numérico Formato  AANNNNNNNNX, posição 090 a 100</summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>Brancos Campo Alfanumérico Branco, posição 101 a 108</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>Identificação de Ocorrência Campo Alfanumérico Ver Relação de Ocorrências, posição 109 a 110</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoOcorrencia;

        /// <summary>Seu número Campo Alfanumérico , posição 111 a 120</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeuNumero;

        /// <summary>Data de Vencimento Campo Numérico formato DDMMAA, posição 121 a 126</summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>Valor do Título Campo Numérico , posição 127 a 139</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        /// <summary>Data Limite para Pagamento Campo numérico, posição 140 a 141</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimitePagamento;

        /// <summary>Brancos Campo alfanumérico BRANCOS, posição 142 a 147</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>Espécie do título Campo numérico, posição 148 a 149</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        /// <summary>Identificação Campo alfanumérico, posição 150 a 150</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Identificacao;

        /// <summary>Data de Emissão Campo alfanumérico, posição 151 a 156</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataEmissao;

        /// <summary>Brancos Campo alfanumérico BRANCOS, posição 157 a 159</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>Código de Juros Campo numérico, posição 160 a 160</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Juros;

        /// <summary>Valor de Juros Campo numérico, posição 161 a 173</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        /// <summary>Percentual de Juros Campo numérico, posição 174 a 177</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualJuros;

        /// <summary>Data de Juros Campo numérico, posição 178 a 183</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        /// <summary>Código de Desconto Campo numérico, posição 184 a 184</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Desconto;

        /// <summary>Valor do Desconto Valor do Desconto, posição 185 a 197</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto1;

        /// <summary>Percentual do Desconto Percentual do Desconto, posição 198 a 201</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualDesconto1;

        /// <summary>Data do Desconto Data do Desconto, posição 202 a 207</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto;

        /// <summary>Valor do Abatimento Campo numérico ZERO, posição 208 a 220</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>Tipo de Inscrição do Pagador Campo numérico, posição 221 a 222</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        /// <summary>Inscrição do Pagador Campo numérico, posição 223 a 236</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>Nome do Pagador Campo alfanumérico, posição 237 a 276</summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>Endereço do Pagador Campo alfanumérico, posição 277 a 316</summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        /// <summary>CEP do Pagador Campo numérico, posição 317 a 324</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepPagador;

        /// <summary>Mensagem 1 Campo alfanumérico, posição 325 a 394</summary>
        [FieldFixedLength(70)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>Seq. Registro Seqüencial do registro, posição 395 a 400</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
