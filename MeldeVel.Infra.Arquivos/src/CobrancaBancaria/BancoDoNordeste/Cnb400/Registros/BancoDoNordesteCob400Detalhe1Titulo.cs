using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400.Registros
{
    /// <summary>
    /// Fixed-width bill detail layout. Field order sets the column positions, so inserting,
    /// removing or resizing a field shifts every field after it.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoNordesteCob400Detalhe1Titulo
    {
        // 425 1 "1"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        // 26 - 41     Brancos 16
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 42 - 45     Agencia cedente 4
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCedente;


        // 46 - 47     Zeros 2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        /// <summary>
        /// Em remessa "00"
        /// </summary>
        public string Zeros;
        // 48 - 54 Conta cedente 7
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCedente;


        // 55 digito da conta cedente 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCedente;

        // 56 - 57 Taxa de multa por atraso.  2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaMulta;


        // 58 - 61 Brancos 4
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 62 - 86 Número de controle do participante 25
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroControle;


        // 87 - 94 Nosso número 8
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        // 95 - 104 Em remessa "0000000000" 10
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroContrato;

        // 105 - 110 Data de desconto 2 6
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        // 111 - 123 Valor do Desconto 2 13
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        /* Deve ser maior  que 0, caso contrário,
           será preenchido com zeros. */
        public decimal ValorDesconto2;


        // 124 - 131 Brancos 8
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        // 132 Em remessa "0" 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        // Em remessa 01 2
        // 133 - 134 Código de serviço
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        // 135 - 144 Seu número faturamento 10
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        // 145 - 150   Vencimento 6
        /// <summary>
        /// no formato ddmmaa
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        // 151 - 163 Valor       13
        /// <summary>
        /// Este campo pode ser preenchido com zeros, se o 
        /// título estiver com a instrução 2 igual a 16, 17 ou 18, conforme Posição 70 - 72.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        // 164 - 166 Em remessa 004 3
        // 164 - 166 Banco cobrador/recebedor.
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 167 - 170 ou zeros.   4
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;


        // 171 Brancos 1 - Preenchimento em remessa com brancos
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        // 172 - 173 Espécie 2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        // 174
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Aceite;

        // 175 - 180
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        // 181 - 184
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        // 185 - 197
        // Campo deve ser preenchido com zeros, 
        // se imediatamente anterior for preenchido.
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        // 198 - 203 Data desconto 1 6
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        // 204 - 216   Valor Desconto 1
        /* Obs: Caso este campo não esteja preenchido com 
         * zeros e a Posição 70/72 estiver com (16, 17, 18)
         * (outros tipos de desconto possíveis), serão
         * descontados os valores informados aqui.
         
        Caso na Posição 070 estiver na instrução:
        2, 5, 6, 7, 8, 09, 10, 12, 13 e 14,
        ou não especificado (brancos),
        informar zeros.

         Para instruções "16, 17 e 18":
            1)  Informar o valor do desconto
                por antecipação                             
            2)  No caso de títulos vencidos (atrasados),
                poderá ser preenchido com o valor do
                desconto, que será abatido na liquidação
                do título.
             
            3)  Caso aja desconto e o título se 
                                                    apresente em atraso serão
                desconsiderados os descontos informados*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto1;

        // 217 - 229 Valor Ioc 13
        // Obs: Posição 216 a 220 Preencha com zeros
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorIoc;

        // 230 - 242 Valor do abatimento.  13
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]

        /// <summary>
        /// Obs.: Deve ser maior que 0, caso contrário será preenchido com zeros
        /// </summary>
        public decimal ValorAbatimento;

        // 243 - 244 Tipo de inscrição 2
        /// <summary>
        /// '01- CPF
        /// '02- CNPJ
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        // 245 - 258 Inscrição do sacado 14
        /// <summary>
        /// Se tipo de inscrição = 01 – CNPJ, então usar campo cnpj_base
        //  Se tipo de inscrição = 02 – CPF, então usar campos:
        //  cpf_radical, cpf_filial e cpf_dv
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        // 259 - 298 Nome do sacado 40
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        // 299 - 338 Endereço 40
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoSacado;

        // 339 - 350 Complemento 12
        /// <summary>
        /// Obs.: Se inscrição for inválida
        /// então Bairro, Cep e Cidade: 120 brancos
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoEnderecoSacado;

        // 351 - 358 Cep 8
        /// <summary>
        /// Obs.: Se inscrição for inválida
        /// então cep: 8 brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CepSacado;

        // 359 - 373 Cidade 15
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        // 374 - 375 UF 2
        /// <summary>
        /// Obs.: Incluir o Mnemônico do Estado
        /// a que pertence a cidade. Se cep for
        /// inválido, então UF: 2 brancos
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        // 376 - 415 Nome sacador / avalista 40
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;

        // 416 - 417 Prazo Protesto 2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '9')]
        public string PrasoProtesto;

        // 418 - 418 Moeda 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Moeda;

        // 419 - 424 Sequencial do registro no arquivo 6
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
