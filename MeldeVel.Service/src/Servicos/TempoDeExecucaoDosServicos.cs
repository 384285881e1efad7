/*
 * Decides whether a periodic service should run now, based on its connection parameters. It first
 * checks whether the configured interval in seconds has passed since the last run, then whether
 * the current time falls inside an optional HH:mm window from HoraInicio to HoraTermino. Parameter
 * names are matched case-insensitively through the upper-case names defined on ProcessoDoServico.
 */
using System;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;
using InventApp.Client.ServicesConnection;

namespace MeldeVel.Service.Servicos
{
    public static class TempoDeExecucaoDosServicos
    {
        /// <summary>
        /// Interval used when the parameter is absent or has no value.
        /// </summary>
        private const int TempoDeEsperaEmSegundos = 10;

        public static bool EhHoraDeExecutar(InventApp.Client.ServicesConnection.Service _servicoDeConexao, DateTime ultimaExecucao)
        {
            var tempo = _servicoDeConexao.Parametros
                ?.FirstOrDefault(p => p.Nome?.ToUpper() == ProcessoDoServico.NomeParametroTempoExecucao.ToUpper())
                ?.Valor
                ?.To<int>();


            // With a 30-second parameter and a last run at 10:00:00, the next run is due at
            // 10:00:30.
            var proximaExecucao = ultimaExecucao.AddSeconds(tempo.GetValueOrDefault(TempoDeEsperaEmSegundos));
            var agora = DateTime.Now;

            // DateTime.MinValue marks a service that has never run, which always counts as due as
            // far as the interval is concerned.
            var ehHoraDeExecutar = proximaExecucao <= agora || ultimaExecucao == DateTime.MinValue;
            if (!ehHoraDeExecutar) return false;

            var parametroHoraInicio = _servicoDeConexao.Parametros
                ?.FirstOrDefault(p => p.Nome?.ToUpper() == ProcessoDoServico.NomeParametroHoraInicio.ToUpper());
            var parametroHoraTermino = _servicoDeConexao.Parametros
                ?.FirstOrDefault(p => p.Nome?.ToUpper() == ProcessoDoServico.NomeParametroHoraTermino.ToUpper());
            var ehHoraDeExecucao =
                ValidaSeEstaNoHorarioDeExecucao(parametroHoraInicio, parametroHoraTermino);

            return ehHoraDeExecucao;
        }


        private static bool ValidaSeEstaNoHorarioDeExecucao(ServiceParametro parametroHoraInicio,
            ServiceParametro parametroHoraTermino)
        {
            var horaInicio = parametroHoraInicio?.Valor;
            var horaTermino = parametroHoraTermino?.Valor;

            // With no window configured, any time of day is allowed.
            if (string.IsNullOrEmpty(horaInicio) && string.IsNullOrEmpty(horaTermino))
                return true;

            // Both ends are anchored to today's date, and an empty end becomes null.
            var dataHoraInicio = ObterDataHora(parametroHoraInicio);
            var dataHoraTermino = ObterDataHora(parametroHoraTermino);

            //SE TIVER PREENCHIDO MAS INICIO FOR MAIOR QUE FIM SOMA DIA NO FIM
            var dataHoraFim = dataHoraInicio >= dataHoraTermino
                ? dataHoraTermino?.AddDays(1)
                : dataHoraTermino;


            // With only a start, running is allowed from that time until midnight.
            if (!string.IsNullOrEmpty(horaInicio) && string.IsNullOrEmpty(horaTermino))
            {
                return DateTime.Now >= dataHoraInicio;
            }

            // With only an end, running is allowed from midnight until that time; a null start
            // compares false, so the end is not moved forward a day.
            if (string.IsNullOrEmpty(horaInicio) && !string.IsNullOrEmpty(horaTermino))
            {
                return DateTime.Now <= dataHoraFim;
            }

            // For a window crossing midnight, such as 22:00 to 06:00, the end moves to tomorrow at
            // 06:00: 23:00 passes the first test, and 05:00 passes the second, which compares
            // against today's 06:00.
            return (DateTime.Now >= dataHoraInicio && DateTime.Now <= dataHoraFim)
                   || (dataHoraInicio >= dataHoraTermino && DateTime.Now <= dataHoraTermino);
        }

        private static DateTime? ObterDataHora(ServiceParametro parametroHora)
        {
            var valor = parametroHora?.Valor;
            if (string.IsNullOrEmpty(valor)) return null;
            var data = DateTime.Now.Date;

            // A value that cannot be read as HH:mm comes back as DateTime.MinValue and is raised
            // as an exception naming the parameter.
            var hora = valor.ConverteStringParaData("HH:mm");
            if (hora == DateTime.MinValue)
                throw new Exception($"Erro ao tentar converter o parametro [{parametroHora.Nome}] de valor [{valor}] em Horas(HH:mm)");

            var dataHora = data
                .AddHours(hora.Hour)
                .AddMinutes(hora.Minute);

            return dataHora;
        }
    }
}
