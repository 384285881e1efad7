namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400
{
    using System;

    /// <summary>
    /// Contém os elementos de tabela da entidade <see cref="TipoInscriacaoBancoBpnParibas"/>
    /// </summary>
    public class TipoInscriacaoBancoBpnParibas
    {
        #region campos

        /// <summary>
        /// 00 - Não informado
        /// </summary>
        public const String NaoInformado = "0";

        /// <summary>
        /// 01 - Cpf
        /// </summary>
        public const String Cpf = "1";

        /// <summary>
        /// 02 - Cnpj
        /// </summary>
        public const String Cnpj = "2";

        /// <summary>
        /// 03 - Cpf Do Sacador
        /// </summary>
        public const String CpfDoSacador = "3";

        /// <summary>
        /// 04 - Cnpj Do Sacador
        /// </summary>
        public const String CnpjDoSacador = "4";

        #endregion
    }
}
