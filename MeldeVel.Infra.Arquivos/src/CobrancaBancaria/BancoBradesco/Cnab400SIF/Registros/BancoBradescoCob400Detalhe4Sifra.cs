using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros
{
    /// <summary>
    /// Optional type 4 record of the remittance file. It links the bill to an electronic invoice or
    /// fatura through the access key, the status and the document type. The field widths add up to
    /// 1 + 44 + 2 + 2 + 345 + 6 = 400, so any change to one width must be balanced in Brancos to
    /// keep the line at 400 columns.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe4Sifra
    {
        #region Layout
        /// <summary>
        /// (Numérico) ID DO REGISTRO – OPCIONAL
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "4";

        /// <summary>
        /// (Brancos) CHAVE DE ACESSO DA NF-e ATRELADA AO BOLETO
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String ChaveAcesso;

        /// <summary>
        /// (Brancos) STATUS DA NOTA FISCAL/FATURA ELETRÔNICA ATRELADA
        /// Informações adicionais referente ao campo de chave de acesso, conforme informação supramencionada:
        /// 01- NF Normal
        /// 02- NF Complementar
        /// 03- NF Substituta 
        /// 04- Fatura
        /// 06- NF Autorizada Falha de Comunicação
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String StatusDaNota;

        /// <summary>
        /// (Brancos) TIPO DE DOCUMENTO ATRELADO AO BOLETO (NF-e ou Fatura)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String TipoDaNota;

        /// <summary>
        /// (Brancos) BRANCOS
        /// </summary>
        [FieldFixedLength(345)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        /// <summary>
        /// NÚMERO SEQUENCIAL DE REGISTRO
        /// (incremental de 1 em 1 a cada registro)
        /// Controle da empresa para cada registro enviado
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
        #endregion Layout
    }
}
