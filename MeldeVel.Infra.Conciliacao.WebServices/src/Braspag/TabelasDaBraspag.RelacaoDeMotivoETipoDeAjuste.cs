using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag
{
    using ConciliacaoDeCartao = MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

    /// <summary>
    /// Classe para Talebas da empresa Braspag para Conciliação de Cartões
    /// </summary>
    public partial class TabelasDaBraspag : ConciliacaoDeCartao.TabelasOperadoraCartao
    {

        /// <summary>
        /// Monta a relação de Motivo de Ajuste de Débito, com codigo da empresa Operadora e TipoAjuste, de acordo com as definições da Braspag
        /// </summary>
        public override List<ConciliacaoDeCartao.TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // The table is built fresh on every call and holds 190 entries: 10 operator codes ("1"
            // to "10") times 19 reason codes each. Every entry has TipoAjuste "0", so no pair in
            // this table maps to any other adjustment type.
            List<ConciliacaoDeCartao.TipoMotivoAjusteCartao> retornar = new List<ConciliacaoDeCartao.TipoMotivoAjusteCartao>();

            // Motivo 1 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 1 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 1 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "1",
                TipoAjuste = "0"
            });

            // Motivo 1 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 2 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 2 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 2 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 2 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 2 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 2 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 2 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "2",
                TipoAjuste = "0"
            });

            // Motivo 1 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 3 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "3",
                TipoAjuste = "0"
            });

            // Motivo 1 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 4 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "4",
                TipoAjuste = "0"
            });

            // Motivo 1 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 5 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 5 e Tipo de Ajuste "0"
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "5",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 5 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "5",
                TipoAjuste = "0"
            });


            // Motivo 1 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "6",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 6 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "6",
                TipoAjuste = "0"
            });


            // Motivo 1 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "7",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 7 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "7",
                TipoAjuste = "0"
            });


            // Motivo 1 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 8 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "8",
                TipoAjuste = "0"
            });

            // Motivo 1 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 9 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "9",
                TipoAjuste = "0"
            });

            // Motivo 1 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "1",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 2 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "2",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 3 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "3",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 4 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "4",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 5 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "5",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 6 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "6",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 8 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "8",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 9 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "9",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 10 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "10",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 11 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "11",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 13 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "13",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 14 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "14",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 15 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "15",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 16 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "16",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 17 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "17",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 19 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "19",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 20 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "20",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 21 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "21",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // Motivo 22 Operadora 10 e Tipo de Ajuste "0" - Okay
            retornar.Add(new ConciliacaoDeCartao.TipoMotivoAjusteCartao
            {
                MotivoAjuste = "22",
                Operadora = "10",
                TipoAjuste = "0"
            });

            // The list is never empty. It is ordered by operator ascending, then by reason
            // ascending within each operator. Because each call allocates a new list, a caller
            // that modifies the result does not change what later calls return.
            return retornar;
        }
    }
}
