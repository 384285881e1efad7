/*
 * Groups the Santander Pix juros type codes as the string constants "1" to "8". Compare them as
 * strings, not as numbers.
 */
namespace valvoDex.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.PixV10;

public class TipoDeJurosSantanderPix
{
        /// <summary>
        /// Because these are const, their values are copied into referencing code at compile time.
        /// Changing one requires rebuilding its callers.
        /// </summary>
        public const string JurosPorDia = "1";
        public const string PercentualAoDia = "2";
        public const string PercentualAoMes = "3";
        public const string PercentualAoAno = "4";
        public const string ValorPorDiasUteis = "5";
        public const string PercentualPorDiasUteis = "6";
        public const string PercentualPorDiasUteisNoMes = "7";
        public const string PercentualPorDiasUteisNoAno = "8";
}
