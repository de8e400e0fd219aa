/*
 * Shared constants and mutable process-wide state, all static, read and written directly by the
 * forms. Message titles, the add and modify mode strings, date formats, key characters and numeric
 * limits are fixed. The license, user and folder fields start empty or at defaults and are set at
 * run time. For example, formActivacion joins the version, key, owner and both series strings into
 * its activation string, and sets mp_activado on success.
 */
using System;

namespace MiviTra
{
    static class Globales
    {
        public const string mp_titulo = "MiviTra";
        public const string titulo_mensaje = "MiviTra";
        public const string nombre_producto = "MIVITRA";
        public const string nombre_registro = "MiviTra";

        public const string m_agregar = "agregar";
        public const string m_modificar = "modificar";
        public const string m_entmenossal = "entmenossal";
        public const string m_entrada = "entradas";
        public const string m_salida = "salidas";
        public const string m_clientes = "clientes";
        public const string m_proveedores = "proveedores";
        public const string m_clienteDEMO = "DEMO";
        public const string m_mestrece = "Mes 13";

        public const string mp_formatofechaaccess = "yyyy-MM-dd";
        public const string mp_formatofechahrsaccess = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Compared against KeyPressEventArgs.KeyChar, where 13 is the carriage return sent by the
        /// Enter key.
        /// </summary>
        public const char ENTER = (char)13;
        public const char FLECHA_DER = (char)39;
        public const char FLECHA_ABA = (char)40;

        /// <summary>
        /// These are the 64-bit integer limits scaled by four decimal places, e.g.
        /// 9223372036854775807 / 10000 = 922337203685477.5807.
        /// </summary>
        public const decimal m_MinMoneda = -922337203685477.5808m;
        public const decimal m_MaxMoneda = 922337203685477.5807m;
        /// <summary>
        /// These hold the 32-bit int range even though they are typed long.
        /// </summary>
        public const long m_MinEnteroLong = -2147483648;
        public const long m_MaxEnteroLong = 2147483647;

        /// <summary>
        /// Index 0 is empty so a month number 1–12 indexes directly, e.g. [3] gives "Mar".
        /// </summary>
        public static readonly string[] mp_mesescorto = { "", "Ene", "Feb", "Mar", "Abr", "May", "Jun", "Jul", "Ago", "Sep", "Oct", "Nov", "Dic" };
        public static readonly string[] CarpetasNoValidas = { "bin", "obj", "MiviTra", "Respaldos" };

        // Rangos de códigos agrupadores del SAT
        public const double mp_activoc1 = 100, mp_activoc2 = 149.99;
        /// <summary>
        /// Each upper bound ends in .99 so one group runs right up to the next group's whole-number
        /// start, e.g. 149.99 then 150.
        /// </summary>
        public const double mp_activol1 = 150, mp_activol2 = 199.99;
        public const double mp_pasivoc1 = 200, mp_pasivoc2 = 249.99;
        public const double mp_pasivol1 = 250, mp_pasivol2 = 299.99;
        public const double mp_capital1 = 300, mp_capital2 = 399.99;
        public const double mp_ingresos1 = 400, mp_ingresos2 = 499.99;
        public const double mp_operacion1 = 500, mp_operacion2 = 599.99;
        public const double mp_egresos1 = 600, mp_egresos2 = 699.99;
        public const double mp_otrosingresos1 = 700, mp_otrosingresos2 = 799.99;

        // Cadenas con las que se validan las series
        public const string mp_cadenaserie1 = "MVTCONTA";
        /// <summary>
        /// Appended after mp_cadenaserie1, in that order, to the activation string in
        /// formActivacion.
        /// </summary>
        public const string mp_cadenaserie2 = "ELECTRON";

        /// <summary>
        /// Runtime values start empty and are filled in elsewhere; mp_version, mp_clave and
        /// mp_propietario feed the activation string.
        /// </summary>
        public static string mp_version = "";
        public static string mp_propietario = "";
        public static string mp_clave = "";
        public static string mp_serie1 = "";
        public static string mp_serie2 = "";
        public static string mp_serie3 = "";
        public static string mp_serie4 = "";
        /// <summary>
        /// DateTime.MinValue marks a license date that has not been set.
        /// </summary>
        public static DateTime mp_licenciafecha1 = DateTime.MinValue;
        public static DateTime mp_licenciafecha2 = DateTime.MinValue;
        public static int mp_computadoras = 1;
        public static int mp_computadorasconectadas = 0;
        /// <summary>
        /// Set to true by formActivacion only when guarda_activacion accepts the code.
        /// </summary>
        public static bool mp_activado = false;
        public static string mp_usuario = "";
        public static string mp_tipousuario = "";

        public static string DirectorioActual = "";
        public static string CarpetaActual = "";
        public static string m_paramcarpeta = "";
        public static string m_nomempresa = "";
    }
}
