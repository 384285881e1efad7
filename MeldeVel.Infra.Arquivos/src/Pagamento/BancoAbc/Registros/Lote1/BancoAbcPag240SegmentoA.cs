using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote1
{
    /// <summary>
    /// Field order is column order. Fixed widths here sum to 249 characters, so a line from this
    /// class does not match the 240-column length of the other segments.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcPag240SegmentoA
    {
        /// <summary>
        /// 246 - Código do Banco	- Tamanho: 003 - Posição: 001 a 003 - Formato "246".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// Código do Lote                     - Tamanho: 004 - Posição: 004 a 007 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tipo de Registro                   - Tamanho: 001 - Posição: 008 a 008 - Formato: "3".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número Sequencial do Registro      - Tamanho: 005 - Posição: 009 a 013 - Formato: Gerado Internamente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Código Segmento do Reg. Detalhe    - Tamanho: 001 - Posição: 014 a 014 - Formato: "A".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Segmento = "A";

        /// <summary>
        /// Tipo de Movimento                  - Tamanho: 003 - Posição: 015 a 017 - Formato: "009" - OUTROS MOVIMENTOS
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        /// <summary>
        /// Zeros                              - Tamanho: 003 - Posição: 018 a 020 - Formato: "000" - NÃO VAMOS Utilizar
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>
        /// 					Banco Favorecido                   - Tamanho: 003 - Posição: 021 a 023 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        /// <summary>
        /// Agencia Conta                      - Tamanho: 005 - Posição: 021 a 025 - Formato: Origem Cliente.
        /// Dígito Agencia                     - Tamanho: 001 - Posição: 026      			- Formato: Origem Cliente.
        /// Zeros                              - Tamanho: 012 - Posição: 027 a 038 - Formato: Origem Cliente.
        /// Conta-Movimento                    - Tamanho: 012 - Posição: 039 a 050 - Formato: Origem Cliente.
        /// Dígito da Agencia/Conta            - Tamanho: 001 - Posição: 051      			- Formato: Origem Cliente.
        /// Conta-Mov. DV                      - Tamanho: 001 - Posição: 052 a 052 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaEContaFavorecido;

        /// <summary>
        /// Nome do Favorecido                 - Tamanho: 030 - Posição: 053 a 082 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// Seu Número                         - Tamanho: 020 - Posição: 083 a 102 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string SeuNumero;

        /// <summary>
        /// 					Data de Pagamento                  - Tamanho: 008 - Posição: 103 a 110 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// 					Expressão Monetária da Moeda       - Tamanho: 015 - Posição: 111 a 125 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// 					Valor do Pagamento                 - Tamanho: 015 - Posição: 126 a 140 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// 					Nosso Número                       - Tamanho: 015 - Posição: 141 a 155 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        /// <summary>
        /// 					Complemento                    	   - Tamanho: 005 - Posição: 156 a 160 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //por hora não há nenhum valor neste campo.

        /// <summary>
        /// 					Data da Real Efetivação do Pagamento    - Tamanho: 008 - Posição: 161 a 168 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string DataRealPagamento;

        /// <summary>
        /// 					Valor Real da Efetivação do Pagamento   - Tamanho: 015 - Posição: 169 a 183 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        /// <summary>
        /// 					Outras Informações                      - Tamanho: 020 - Posição: 184 a 203 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string DetalheFinalidade;

        /// <summary>
        /// 					Número Documento Entrada                - Tamanho: 006 - Posição: 204 a 209 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroTed;

        /// <summary>
        /// 					Inscrição Favorecido                    - Tamanho: 014 - Posição: 210 a 223 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoFavorecido;

        /// <summary>
        /// 					Tipo de Inscrição do Favorecido     - Tamanho: 001 - Posição: 224 A 224 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoInscricaoFavorecido;

        /// <summary>
        /// Zeros                              - Tamanho: 001 - Posição: 225 a 225 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        /// <summary>
        /// 					Finalidade Tipo de Transferência    - Tamanho: 005 - Posição: 226 a 230 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        /// <summary>
        /// 					Complemento de Finalidade           - Tamanho: 005 - Posição: 231 a 235 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        /// <summary>
        /// 					Aviso ao Favorecido                 - Tamanho: 001 - Posição: 236 a 236 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Aviso;

        /// <summary>
        /// 					Ocorrências                         - Tamanho: 010 - Posição: 237 a 246 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        /// <summary>
        ///					Código da Moeda                      - Tamanho: 003 - Posição: 247 a 249 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string MoedaTipo = "09";
    }
}
