using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin.Registros.Retorno
{
    #region REGISTRO HEADER

    /// <summary>
    /// Header of the 400-column return file. FileHelpers reads fields in declaration order, and the
    /// widths here add up to exactly 400. Changing one width without changing another shifts every
    /// field after it.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400HeaderRetornoCysaTia
    {
        /// <summary>
        /// First column of the line. FileHelpers overwrites "0" with the value read from the file,
        /// so the initializer only matters when writing a record.
        /// </summary>
        [FieldFixedLength(1)]
               [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Declared as int, unlike the other code fields, so a non-digit in column 1 fails the
        /// parse.
        /// </summary>
        [FieldFixedLength(1)]
               [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa; //01-01-1 Código do registro

        [FieldFixedLength(7)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno; //03-09-7 Fixo Constante "RETORNO"

        [FieldFixedLength(2)]
               [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico; //10-11-2 Constante= 01

        [FieldFixedLength(15)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico; //12-26-15 Constante= "COBRANCA"

        [FieldFixedLength(20)]
               [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCendente; //27-46-20 Preenchido com o código do cedente no Banco Itaú

        [FieldFixedLength(30)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa; //47-76-30 Nome da empresa/Cliente

        [FieldFixedLength(3)]
               [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //77-79-3 Código do Banco 341= Itaú

        [FieldFixedLength(15)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco; //80-94-15 Constante= "BANCO ITAU S.A."

        /// <summary>
        /// Kept as raw text with no date converter, so no date order is enforced here. Whoever
        /// reads this field decides how to interpret it.
        /// </summary>
        [FieldFixedLength(6)]
               [FieldAlign(AlignMode.Right, '0')]
        public string DataArquivo; //minha= DDMMAA, do banco= AAMMDD //95-100-6 Data do processamento do arquivo DDMMAA

        [FieldFixedLength(8)]
               [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1; //101-108-8 Constante = Zeros

        [FieldFixedLength(5)]
               [FieldAlign(AlignMode.Left, '0')]
        public string NrAvisoBancario; //109-113-5 Nº Aviso de débito p/ empresa acompanhar cobrança pelo telebanco e Office Banking.

        [FieldFixedLength(7)]
               [FieldAlign(AlignMode.Left, '0')]
        public string SequencialRemssa; //114-120-7 No. do arquivo de retorno

        /// <summary>
        /// A 259-column filler. Together with DataCredito and Brancos4 it fills out the rest of the
        /// line, so it must shrink if any field before it grows.
        /// </summary>
        [FieldFixedLength(259)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //121-379-259 Completar com brancos 

        [FieldFixedLength(6)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string DataCredito; //380-385- 6 É a data de crédito do arquivo de retorno via TEC

        [FieldFixedLength(9)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4; //386-394- 9 Branco

        [FieldFixedLength(6)]
               [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro; //395-400- 6 "000001" para o primeiro Header
    }
    #endregion

    #region REGISTRO TRAILLER

    /// <summary>
    /// Trailer record. The widths 1+2+3+387+6+1 add up to 400 columns.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400TrailerRetornoCysaTia
    {
        /// <summary>
        /// First column. The value read from the file replaces "9".
        /// </summary>
        [FieldFixedLength(1)]
               [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
               [FieldAlign(AlignMode.Right, '0')]
        public string Operacao; //01-01-1 Código Operação = 9 , inidica fim de 1 registro de titulo e 1 de trailler

        [FieldFixedLength(2)]
               [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico; //02-03-2 Constante "01"

        [FieldFixedLength(3)]
               [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //04-06-3 Constante = 341

        /// <summary>
        /// A 387-column filler that keeps SequencialRegistro and TipoDeRegistro in the last seven
        /// columns.
        /// </summary>
        [FieldFixedLength(387)]
               [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4; //07-393-387 Branco

        [FieldFixedLength(6)]
               [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro; //394-399- 6 Número sequencial de registro 
    }


    #endregion

    #region REGISTRO DETALHE

    /// <summary>
    /// Detail record for one slip. The widths add up to 400 columns, and every later position
    /// depends on all widths above it, so columns 109-110 depend on the first twelve fields
    /// totalling 108.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400Detalhe1RetornoCysaTia
    {
        /// <summary>
        /// First column of the detail line. The value read from the file replaces "1".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao; ///01-02-2 Constante = 02 Itaú CNPJ Cliente

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao; ///03-16-14 PreenchidoTipoInscriao com CNPJ do cliente 

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1; /// 17-19-3 Constante = zeros , Zeros

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCedente; ///20-36-17 OK - Código do cedente no Banco Itaú

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero; ///37-61-25 No titulo, final 7 digitos do controle do participante, pode ser CTE, Rec, Etc

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2; ///62-69- Constante = Zeros , Zeros

        /// <summary>
        /// Twelve columns read as text, so leading zeros are kept in the slip number.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero; /// Brancos2 + NossoNumero 12

        /// <summary>
        /// The two bank-use fields are text, so their content is read without any conversion.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoDoBanco1; //Sacado no Itaú //Brancos10//

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoDoBanco2; //Brancos 12//

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaRateio; /// Rateio = Em caso de 00 todos aceitaram ou recusaram, e se o valor que ele recebeu continuou igual ao do borderô

        /// <summary>
        /// Kept as text so codes such as "000" are not collapsed to 0.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira; /// Status do título cobrança => 000 = Tudo Ok, título ainda na carteira/porfolio.

        /// <summary>
        /// Text, not a number, because some codes in the list below use letters. Compare it as a
        /// string.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia; ///109-110-2 código da ocorrenia para processamento, Código da Instrução ou ocorrencia, 
        ///  00------------ Aceito, quando retorno tem esse código no seu Número de controle do participante comer os 7 digitos
        ///  02------------ Entrada / Confirmada Confirmação de entrada de TIT.
        ///  03------------ Entrada / Rejeitada Entrada Rejeitada: Verificar motivos de rejeição na posição 319 a 328
        ///  06------------ Liquidacao  Liquidação de TIT.
        ///  07------------ Liquidacao por Conta  Garantida  Liquidação Por Conta.
        ///  08------------ Liquidacao por Saldo  Liquidação Por Saldo.
        ///  09------------ Baixado  Baixa de TIT.
        ///  10------------ Baixado e transferido Para Desconto  Baixado Por Ter Sido Protestado 
        ///  11------------ Titulos em Cartorio  Enviados para cartório (sempre em D+ 1 do retorno de entrada)
        ///  12------------ Alteração de Outros Dados Cadastrais. Quando troca valor, vencimento, ou informação de abatimento 
        ///  13------------ Abatimento Concedido – Confirmado Abatimento concedido.
        ///  14------------ Vencimento Alterado  Confirmação de alteração do vencimento.
        ///  15------------ Encaminhado Para Perda Liquidado Em Cartório
        ///  17------------ Encaminhado Para Cartório  Dia em que for encaminhado título para cartório.
        ///  19------------ Confirmação de Recebimento das instruções de protesto (Primeiro Retorno)
        ///  20------------ Confirmação de Recebimento da Instrução de Sustação de Protesto  Confirmação de sustação de protesto.
        ///  21------------ Confirmação de Recebimento da Instrução de Não Protestar
        ///  А1------------ Alteração de Vencimento – Em Cartório  Confirmação de alteração do vencimento de titulo já encaminhado a cartório.
        ///  А2------------ Alteração de Vencimento – Em Cartório – Efetuada Ocorrência de alteração de vencimento de título já encaminhado a cartório efetuada.  
        ///  А3------------ Alteração de Vencimento – Em Cartório – Rejeitada Ocorrência de alteração de vencimento de título já encaminhado a cartório rejeitada. 



        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia; ///111-116-6 OK - - Quando ocorrencia na pos 109,110 = 02|03|11|24, data em que o banco emitiu o retorno, nos demais campos ela virá zerada.

        /// <summary>
        /// The document, title and due-date fields stay as text. They are never converted, so
        /// zero-filled content is kept exactly as read.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocumento; /// 117-126-10 Vem zerada

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoTitulo; /// 127-146-20 Vem zerada

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento; ///147-152-6 OK- Este campo vem zerado

        /// <summary>
        /// Thirteen digits read through TwoDecimalsConverter, so the value depends on that
        /// converter's handling of the implied decimal places.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo; /// 153-165-13 OK- Valor do título, está com retorno

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; /// 166-168-3 Constante = 341

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora; /// 169-173-5 OK- Vem zerado no caso de retorno

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie; /// 174-175-2 Vem zerada

        /// <summary>
        /// Text, unlike the other monetary fields, so the fee is not converted to a decimal here.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTarifa; /// 176-188-13

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutrasDespesas; /// 189-201-13 Vem zerado

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosIof; /// 202-214-13 Vem zerado

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPresencial; /// 215-227-13 Vem zerado

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento; ///228-240-13 Abatimento, Exemplo:00000000000062000

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto; /// 241-253-13 Vem zerado Exemplo:00000000000000000

        /// <summary>
        /// The sample value in the comment has 17 digits, but only 13 columns are read here.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago; ///Exemplo:00000000022081914 254-266-13 Valor Pago

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosMora; ///Juros Mora/Multa 267-279-13 Sempre vem zerado

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutrosCreditos;///280-292-13 Vem zerado

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4; /// 293-294-2 Vem em branco

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConfirmacaoProtesto; ///295-295-1 Vem em branco

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito; /// 296-301-6 OK- Vem somente com valor se o título for liquidado, Nas demais ocorrências vem zerado

        /// <summary>
        /// Decides whether NumeroInscricaoPagador holds a CPF or a CNPJ. Read both fields together.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador; ///302-303-2 OK- Itaú para CPF 03 1 | Itaú para CNPJ 02 ?

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricaoPagador; ///304-317-14 OK - Pagador CPF ou CNPJ //Sacado CPF/CNPJ

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5; ///318-318-1 Vem em branco

        /// <summary>
        /// Only two columns are read here, although the code list above points to positions 319 to
        /// 328 for rejection reasons.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao; ///319-320-2 Motivos de rejeição para entrada de títulos 

        /// <summary>
        /// Eight columns, 321 to 328.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRenegociacao; ///Número sequencial da Renegociação do título, quando ocorrencia (pos 109) = 24.

        /// <summary>
        /// A 66-column text area. Because it is left-aligned with '0' as the fill, trailing zeros
        /// may be trimmed from the value.
        /// </summary>
        [FieldFixedLength(66)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DescricaoOcorrencia; /// Descrição da ocorrência

        /// <summary>
        /// Compare this with the trailer's SequencialRegistro to check that no detail line is
        /// missing.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro; ///394-399- Número sequencial de registro Se eu comparar esse número de registro do titulo com o 9 do trailler tambem posso pegar se perdi algo ou o arquivo foi editado
    }
    #endregion
}
