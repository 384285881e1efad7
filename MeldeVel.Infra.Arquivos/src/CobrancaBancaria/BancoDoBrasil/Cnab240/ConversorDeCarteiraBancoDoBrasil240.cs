/*
 * Picks the wallet-conversion value for an account from its billing mode and wallet code. The mode
 * selects a switch case, and the code is checked against small fixed lists. A match returns either
 * a fixed code or the wallet's own Tipo, and every other path falls back to Tipo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240
{
    public class ConversorDeCarteiraBancoDoBrasil240
    {
        public static string ObterConversaoDaCarteira( IContaCorrenteCobranca contaCorrente )
        {
            // Codes are compared as exact strings, so a padded code such as "011" is in none of
            // these lists.
            List<string> carteirasPagaveisNasCasasLoteria = new List<string>() { "11", "12" };
            List<string> carteirasPagaveisSomenteNoBanco = new List<string>() { "11", "17" };
            List<string> carteirasVinculadas = new List<string>() { "31" };
            List<string> carteirasVendorCascao = new List<string>() { "17" };
            List<string> carteirasDescontadas = new List<string>() { "51" };
            
            switch( contaCorrente.ModalidadeDeCobranca )
            {
                case ModalidadeDeBoletoEnum.Normal:
                    if( carteirasPagaveisNasCasasLoteria.Contains( contaCorrente.Carteira.Codigo ) )
                        return contaCorrente.Carteira.Tipo;
                    // In Normal mode, "17" yields "7", while "11" and "12" already returned Tipo
                    // above.
                    if( carteirasVendorCascao.Contains( contaCorrente.Carteira.Codigo ) )
                        return "7";
                    break;
                case ModalidadeDeBoletoEnum.Vinculado:
                    // In Vinculado mode, "11", "17" and "31" all yield "2".
                    if( carteirasPagaveisSomenteNoBanco.Contains( contaCorrente.Carteira.Codigo ) )
                        return "2";
                    if( carteirasVinculadas.Contains(contaCorrente.Carteira.Codigo ) )
                        return "2";
                    break;
                case ModalidadeDeBoletoEnum.Garantia:
                    if( carteirasPagaveisSomenteNoBanco.Contains( contaCorrente.Carteira.Codigo ) )
                        return contaCorrente.Carteira.Tipo;
                    break;
                case ModalidadeDeBoletoEnum.Descontado:
                    // In Descontado mode, "11", "17" and "51" all yield "4".
                    if( carteirasPagaveisSomenteNoBanco.Contains( contaCorrente.Carteira.Codigo ) )
                        return "4";
                    if( carteirasDescontadas.Contains(contaCorrente.Carteira.Codigo ) )
                        return "4";
                    break;
            }
            // Reached for any other mode or unlisted code; for example, Garantia with "31" returns
            // Tipo.
            return contaCorrente.Carteira.Tipo;
        }
    }
}
