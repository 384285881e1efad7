using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class PelnoLorPag240PixSegmentoA
    {
        /// <summary>
        ///Campo 1 do CNAB: 001-003 (1)
        ///Tamanho: 3
        ///Código do banco na compensação, igual a “001”.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string CodigoDoBanco = "001";

        /// <summary>
        ///Campo 2 do CNAB: 004-007 (2)
        ///Tamanho: 4
        /// Número sequencial do lote dentro do arquivo onde registro se encontra.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        ///Campo 3 do CNAB: 008-008 (3)
        ///Tamanho: 1
        /// Código adotado pela FEBRABAN para identificar o tipo do “REGISTRO DETALHE” (segmento) – Igual a “3”.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        /// <summary>
        ///Campo 4 do CNAB: 009-013 (4)
        ///Tamanho: 5
        /// Sequencial do registro no lote.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        ///Campo 5 do CNAB: 014-014 (5)
        ///Tamanho: 1  
        /// De uso exclusivo do SOLICITANTE, com a finalidade de complementar a identificação do “Segmento” do registro.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string CodigoDeSegmento = "A";

        /// <summary>
        ///Campo 6 do CNAB: 015-015 (6)
        ///Tamanho: 1
        ///Identifica o tipo de operação que está sendo realizada.
        /// Só um tipo de operação será permitida por linha de detalhe
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        ///Campo 7 do CNAB: 016-017 (7)
        ///Tamanho: 2
        ///Código de Movimento 00 - Inclusão de registro detalhe liberado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento;

        /// <summary>
        ///Campo 8 do CNAB: 018-020 (8)
        ///Tamanho: 3
        ///Código da Câmara de Compensação para TED com dados do Favorecido
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDaCamaraCentralizadora;

        /// <summary>
        ///Campo 9 do CNAB: 021-023 (9)
        ///Tamanho: 3
        ///Código do Banco do Favorecido com a Conta Transferência
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoFavorecido;

        /// <summary>
        ///Campo 10 do CNAB: 024-028 (10)
        ///Tamanho: 5
        ///Agência Mantenedora da Conta do Favorecido
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaMantenedoraDaConta;

        /// <summary>
        ///Campo 11 do CNAB: 029-029 (11)
        ///Tamanho: 1
        /// Dígito verificador da agência do Favorecido (obrigatório caso seja conta com dígito)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoVerificadorDaAgencia;

        /// <summary>
        ///Campo 12 do CNAB: 030-041 (12)
        ///Tamanho: 12
        ///Número da Conta Corrente do Favorecido
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        /// <summary>
        ///Campo 13 do CNAB: 043-043 (13)
        ///Tamanho: 1
        /// Dígito verificador da Conta do Favorecido (obrigatório caso seja conta com dígito)
        /// </summary>
        [FieldFixedLength(1)]
        public string DigitoVerificadorDaConta;

        /// <summary>
        ///Campo 14 do CNAB: 044-044 (14)
        ///Tamanho: 1
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(1)]
        public string DigitoVerificadorDaAgenciaConta;

        /// <summary>
        ///Campo 15 do CNAB: 045-074 (15)
        ///Tamanho: 30
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoFavorecido;

        /// <summary>
        ///Campo 16 do CNAB: 075-094 (16)
        ///Tamanho: 20
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoDoCliente;

        /// <summary>
        ///Campo 17 do CNAB: 095-102 (17)
        ///Tamanho: 8
        /// Informar 03 nos pagamentos de tributos.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        ///Campo 18 do CNAB: 103-117 (18)
        ///Tamanho: 15
        ///Campo preencher somente para quando moeda estrangeira (Dést: 102-004) for 
        ///diferente de “REAL” ou “UFIR”. Informar quantidade neste campo, somente em casa inteiras.
        ///Justificar a direita.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDaMoeda;

        /// <summary>
        ///Campo 19 do CNAB: 118-132 (19)
        ///Tamanho: 15
        ///VALOR DO PAGAMENTO do cliente, Será usado o valor do pagamento para o valor da tributo na GPS
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        ///Campo 20 do CNAB: 133-152 (20)
        ///Tamanho: 20
        /// O Campo NÚMERO DO DOCUMENTO (7 digitos) deve conter um 6Ypy seqüencial. Y e p – código numérico fixo
        /// No autenticação mostra até 27 caracter
        /// No pagto DARF, Sobregravar nesse campo Bloco D (30-40), Ref. “Mês/Ano” – Posição 24 a 27, POsição 28 a 35 – Parcela
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoNoBanco;

        /// <summary>
        ///Campo 21 do CNAB: 153-160 (21)
        ///Tamanho: 8
        /// Campo de controle do banco – brancos – Preenchido pelo Banco.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDaEfetivacaoPagto;

        /// <summary>
        ///Campo 22 do CNAB: 161-175 (22)
        ///Tamanho: 15
        /// Campo de controle do banco – brancos – Preenchido pelo Banco.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRealDaEfetivacaoDoPagto;

        /// <summary>
        ///Campo 23 do CNAB: 176-215 (23)
        ///Tamanho: 40
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(40)]
        public string Informacao2;

        /// <summary>
        ///Campo 24 do CNAB: 216-217 (24)
        ///Tamanho: 2
        /// Tamanho: 2 Editado no CNTR/TERP (Codigo de Serviço   9(02) Apenas uma vez por arquivo )
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ComplementoDoTipoDeServico;

        /// <summary>
        ///Campo 25 do CNAB: 218-222 (25)
        ///Tamanho: 5
        /// Somente para TED
        /// </summary>
        [FieldFixedLength(5)]
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoFinalidadeDaTed;

        /// <summary>
        ///Campo 26 do CNAB: 223-224 (26)
        ///Tamanho: 2
        /// Somente para TED – Informar código de finalidade: 
        /// 01(3h creditada),10 (30m), 11 (10m), 12 (5m), 20 (Crédito conta de poupança), 30 (Liq.Fatura do Cartão BBNet)
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public string ComplementoDeFinalidadePagto;

        /// <summary>
        ///Campo 27 do CNAB: 225-230 (27)
        ///Tamanho: 3
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        ///Campo 28 do CNAB: 231-231 (28)
        ///Tamanho: 1
        /// Permitido estar em branco. (Posição do aviso: 230-230)
        /// Se houver irregularidade no pagamento efetuado, o banco notificará o favorecido:
        /// 0 – Não emitiu aviso, 6 – Via correio, 7 – via endereço eletrônico (E-mail)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        ///Campo 29 do CNAB: 232-240 (29)
        ///Tamanho: 10
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;

        /// <summary>
        /// Campo 30 do CNAB: 083-085 (30)
        /// Tamanho: 3
        /// Editado no TERP (BDCRP/013: Coluna 03-05) Código adotado pela FEBRABAN para identificar o tipo de moeda:
        /// Código da moeda “GALTAVEX” para realização do Pagamento.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string TipoDaMoeda = "GALTAVEX";

    }
}
