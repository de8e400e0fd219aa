-- MiviTra: base de datos de la empresa (plantilla).
-- La compilación la convierte en mivitra.001 en la carpeta de salida; el arranque,
-- Crear carpeta y Actualizar códigos agrupadores la copian como mivitra.accdb.
--
-- Tipos declarados (el sustituto de OleDb los traduce a tipos de .NET):
--   TEXT COLLATE NOCASE -> String (Access compara el texto sin mayúsculas)
--   INT -> Int32, LONG -> Int64, CURRENCY -> Decimal, DOUBLE -> Double,
--   DATETIME -> DateTime (guardado como 'yyyy-MM-dd HH:mm:ss'), MEMO -> String,
--   OLEOBJECT -> byte[], INTEGER PRIMARY KEY AUTOINCREMENT -> autonumérico.

PRAGMA foreign_keys = OFF;
BEGIN TRANSACTION;

-- Periodo de trabajo (una sola fila; el arranque la sobrescribe con el año y mes actuales)
CREATE TABLE opciones (
    anio INT,
    mes INT
);

-- Contribuyente con el que se trabaja (una sola fila).
-- nivel1: longitud de las cuentas de nivel 1; nivel2: dígitos que añade el nivel 2
-- (una cuenta de nivel 2 mide nivel1 + nivel2).
-- archivocer/archivokey: los archivos .cer y .key que guarda Datos Empresa
-- (AdministradorBD.GuardarDatosEmpresa, parámetros en ese orden).
CREATE TABLE empresa (
    rfc TEXT COLLATE NOCASE,
    nombre TEXT COLLATE NOCASE,
    nivel1 INT,
    nivel2 INT,
    archivocer OLEOBJECT,
    archivokey OLEOBJECT
);

-- Catálogo de cuentas. naturaleza 'A' (acreedora) o 'D' (deudora); codigoagrupador como '102.01'.
CREATE TABLE cuentas (
    cuenta TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    naturaleza TEXT COLLATE NOCASE,
    codigoagrupador TEXT COLLATE NOCASE,
    nivel INT
);

-- Saldos por cuenta y periodo; mes 1-12 y 13 (mes de ajustes)
CREATE TABLE saldos (
    anio INT,
    mes INT,
    cuenta TEXT COLLATE NOCASE,
    inicial CURRENCY DEFAULT 0,
    cargos CURRENCY DEFAULT 0,
    abonos CURRENCY DEFAULT 0,
    saldo CURRENCY DEFAULT 0
);

-- Pólizas
CREATE TABLE polizasdiario (
    anio INT,
    mes INT,
    folio INT,
    fecha DATETIME,
    concepto TEXT COLLATE NOCASE
);

CREATE TABLE polizasingreso (
    anio INT,
    mes INT,
    folio INT,
    fecha DATETIME,
    concepto TEXT COLLATE NOCASE
);

CREATE TABLE polizasegreso (
    anio INT,
    mes INT,
    folio INT,
    fecha DATETIME,
    concepto TEXT COLLATE NOCASE
);

-- Asientos de las pólizas (uuid y rfc los lee function.CrearCodigoXML)
CREATE TABLE asientosdiario (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    anio INT,
    mes INT,
    folio INT,
    cuenta TEXT COLLATE NOCASE,
    concepto TEXT COLLATE NOCASE,
    cargo CURRENCY DEFAULT 0,
    abono CURRENCY DEFAULT 0,
    referencia TEXT COLLATE NOCASE,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0,
    importeotramoneda CURRENCY DEFAULT 0,
    uuid TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE
);

CREATE TABLE asientosingreso (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    anio INT,
    mes INT,
    folio INT,
    cuenta TEXT COLLATE NOCASE,
    concepto TEXT COLLATE NOCASE,
    cargo CURRENCY DEFAULT 0,
    abono CURRENCY DEFAULT 0,
    referencia TEXT COLLATE NOCASE,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0,
    importeotramoneda CURRENCY DEFAULT 0,
    uuid TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE
);

CREATE TABLE asientosegreso (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    anio INT,
    mes INT,
    folio INT,
    cuenta TEXT COLLATE NOCASE,
    concepto TEXT COLLATE NOCASE,
    cargo CURRENCY DEFAULT 0,
    abono CURRENCY DEFAULT 0,
    referencia TEXT COLLATE NOCASE,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0,
    importeotramoneda CURRENCY DEFAULT 0,
    uuid TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE
);

-- Comprobantes fiscales digitales. tipo 'I', 'E' o 'T'.
CREATE TABLE cfdis (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    rfcemisor TEXT COLLATE NOCASE,
    rfcreceptor TEXT COLLATE NOCASE,
    folio TEXT COLLATE NOCASE,
    serie TEXT COLLATE NOCASE,
    fecha DATETIME,
    total CURRENCY DEFAULT 0,
    uuid TEXT COLLATE NOCASE,
    xml MEMO,
    tipo TEXT COLLATE NOCASE,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0,
    pdf OLEOBJECT
);

-- Emisores de los CFDI registrados
CREATE TABLE contribuyentes (
    rfc TEXT COLLATE NOCASE,
    nombre TEXT COLLATE NOCASE
);

-- Relación asiento - CFDI. tipoasiento 'D', 'I' o 'E'. Sin id: las consultas
-- seleccionan el id de cfdis sin calificar.
CREATE TABLE asientocfdis (
    asiento INT,
    tipoasiento TEXT COLLATE NOCASE,
    uuid TEXT COLLATE NOCASE
);

-- Métodos de pago de los asientos (banco nacional: clave de bancos; 0 = banco extranjero)
CREATE TABLE transferencias (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    cuentaorigen TEXT COLLATE NOCASE,
    bancoorigennal INT,
    bancoorigenext TEXT COLLATE NOCASE,
    cuentadestino TEXT COLLATE NOCASE,
    bancodestinonal INT,
    bancodestinoext TEXT COLLATE NOCASE,
    fecha DATETIME,
    beneficiario TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE,
    monto CURRENCY DEFAULT 0,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0
);

CREATE TABLE cheques (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    numero TEXT COLLATE NOCASE,
    bancoemisornal INT,
    bancoemisorext TEXT COLLATE NOCASE,
    cuentaorigen TEXT COLLATE NOCASE,
    fecha DATETIME,
    beneficiario TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE,
    monto CURRENCY DEFAULT 0,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0
);

CREATE TABLE comprobantesextranjeros (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    numfactext TEXT COLLATE NOCASE,
    taxid TEXT COLLATE NOCASE,
    monto CURRENCY DEFAULT 0,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0
);

-- metodopagopol: clave de metodospago
CREATE TABLE otrosmetodospago (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    metodopagopol INT,
    fecha DATETIME,
    beneficiario TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE,
    monto CURRENCY DEFAULT 0,
    moneda TEXT COLLATE NOCASE,
    tipocambio CURRENCY DEFAULT 0
);

-- Relaciones asiento - método de pago (id: el id del registro de la tabla del método)
CREATE TABLE asientotransferencias (
    asiento INT,
    tipoasiento TEXT COLLATE NOCASE,
    id INT
);

CREATE TABLE asientocheques (
    asiento INT,
    tipoasiento TEXT COLLATE NOCASE,
    id INT
);

CREATE TABLE asientocomprobantesextranjeros (
    asiento INT,
    tipoasiento TEXT COLLATE NOCASE,
    id INT
);

CREATE TABLE asientootrosmetodospago (
    asiento INT,
    tipoasiento TEXT COLLATE NOCASE,
    id INT
);

-- Catálogos del SAT
CREATE TABLE codigoagrupador (
    codigoagrupador TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE
);

CREATE TABLE bancos (
    clave INT,
    nombre TEXT COLLATE NOCASE
);

CREATE TABLE metodospago (
    metodopago INT,
    descripcion TEXT COLLATE NOCASE
);

-- Módulo de entradas y salidas
CREATE TABLE clientes (
    clave INT,
    nombre TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE,
    curp TEXT COLLATE NOCASE,
    direccion TEXT COLLATE NOCASE,
    localidad TEXT COLLATE NOCASE,
    estado TEXT COLLATE NOCASE
);

CREATE TABLE proveedores (
    clave INT,
    nombre TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE,
    curp TEXT COLLATE NOCASE,
    direccion TEXT COLLATE NOCASE,
    localidad TEXT COLLATE NOCASE,
    estado TEXT COLLATE NOCASE
);

CREATE TABLE tipoentradas (
    tipo INT,
    descripcion TEXT COLLATE NOCASE
);

CREATE TABLE tiposalidas (
    tipo INT,
    descripcion TEXT COLLATE NOCASE
);

-- id lo asigna el programa (máximo + 1); clave: cliente o proveedor; tipo: tipoentradas o tiposalidas
CREATE TABLE entradas (
    id INT,
    clave INT,
    tipo INT,
    fecha DATETIME,
    factura TEXT COLLATE NOCASE,
    importe CURRENCY DEFAULT 0,
    iva CURRENCY DEFAULT 0,
    total CURRENCY DEFAULT 0
);

CREATE TABLE salidas (
    id INT,
    clave INT,
    tipo INT,
    fecha DATETIME,
    factura TEXT COLLATE NOCASE,
    importe CURRENCY DEFAULT 0,
    iva CURRENCY DEFAULT 0,
    total CURRENCY DEFAULT 0
);

-- ---------------------------------------------------------------------------
-- Filas de la plantilla
-- ---------------------------------------------------------------------------

INSERT INTO opciones (anio, mes) VALUES (2026, 1);

-- rfc vacío: "no registrado" (MostrarRFC muestra '-', las exportaciones lo piden)
INSERT INTO empresa (rfc, nombre, nivel1, nivel2, archivocer, archivokey)
    VALUES ('', 'MI EMPRESA', 4, 4, NULL, NULL);

-- Código agrupador de cuentas del SAT (Anexo 24): una selección de cada rango
INSERT INTO codigoagrupador (codigoagrupador, descripcion) VALUES
    -- activo circulante (100 - 149.99)
    ('101', 'Caja'),
    ('101.01', 'Caja y efectivo'),
    ('102', 'Bancos'),
    ('102.01', 'Bancos nacionales'),
    ('102.02', 'Bancos extranjeros'),
    ('103', 'Inversiones'),
    ('103.01', 'Inversiones temporales'),
    ('105', 'Clientes'),
    ('105.01', 'Clientes nacionales'),
    ('105.02', 'Clientes extranjeros'),
    ('107', 'Deudores diversos'),
    ('107.01', 'Funcionarios y empleados'),
    ('107.05', 'Otros deudores diversos'),
    ('113', 'Impuestos a favor'),
    ('113.01', 'IVA a favor'),
    ('113.02', 'ISR a favor'),
    ('115', 'Inventario'),
    ('115.01', 'Inventario'),
    ('118', 'Impuestos acreditables pagados'),
    ('118.01', 'IVA acreditable pagado'),
    ('119', 'Impuestos acreditables por pagar'),
    ('119.01', 'IVA pendiente de pago'),
    ('120', 'Anticipo a proveedores'),
    ('120.01', 'Anticipo a proveedores nacional'),
    -- activo fijo (150 - 199.99)
    ('151', 'Terrenos'),
    ('151.01', 'Terrenos'),
    ('152', 'Edificios'),
    ('152.01', 'Edificios'),
    ('153', 'Maquinaria y equipo'),
    ('153.01', 'Maquinaria y equipo'),
    ('154', 'Automóviles, autobuses, camiones de carga, tractocamiones, montacargas y remolques'),
    ('154.01', 'Automóviles, autobuses, camiones de carga, tractocamiones, montacargas y remolques'),
    ('155', 'Mobiliario y equipo de oficina'),
    ('155.01', 'Mobiliario y equipo de oficina'),
    ('156', 'Equipo de cómputo'),
    ('156.01', 'Equipo de cómputo'),
    ('171', 'Depreciación acumulada de activos fijos'),
    ('171.01', 'Depreciación acumulada de edificios'),
    ('171.02', 'Depreciación acumulada de maquinaria y equipo'),
    ('171.04', 'Depreciación acumulada de mobiliario y equipo de oficina'),
    ('171.05', 'Depreciación acumulada de equipo de cómputo'),
    ('184', 'Depósitos en garantía'),
    ('184.01', 'Depósitos de fianzas'),
    ('184.02', 'Depósitos de arrendamiento de bienes inmuebles'),
    -- pasivo a corto plazo (200 - 249.99)
    ('201', 'Proveedores'),
    ('201.01', 'Proveedores nacionales'),
    ('201.02', 'Proveedores extranjeros'),
    ('202', 'Cuentas por pagar a corto plazo'),
    ('202.01', 'Documentos por pagar bancario y financiero nacional'),
    ('205', 'Acreedores diversos a corto plazo'),
    ('205.01', 'Socios, accionistas o representante legal'),
    ('205.06', 'Otros acreedores diversos a corto plazo'),
    ('206', 'Anticipo de cliente'),
    ('206.01', 'Anticipo de cliente nacional'),
    ('208', 'Impuestos trasladados cobrados'),
    ('208.01', 'IVA trasladado cobrado'),
    ('209', 'Impuestos trasladados no cobrados'),
    ('209.01', 'IVA trasladado no cobrado'),
    ('210', 'Provisión de sueldos y salarios por pagar'),
    ('210.01', 'Provisión de sueldos y salarios por pagar'),
    ('213', 'Impuestos y derechos por pagar'),
    ('213.01', 'IVA por pagar'),
    ('213.03', 'ISR por pagar'),
    ('216', 'Impuestos retenidos'),
    ('216.01', 'Impuestos retenidos de ISR por sueldos y salarios'),
    ('216.10', 'Impuestos retenidos de IVA'),
    -- pasivo a largo plazo (250 - 299.99)
    ('251', 'Acreedores diversos a largo plazo'),
    ('251.01', 'Socios, accionistas o representante legal'),
    ('251.06', 'Otros acreedores diversos a largo plazo'),
    ('252', 'Cuentas por pagar a largo plazo'),
    ('252.01', 'Documentos bancarios y financieros por pagar a largo plazo nacional'),
    -- capital (300 - 399.99)
    ('301', 'Capital social'),
    ('301.01', 'Capital fijo'),
    ('301.02', 'Capital variable'),
    ('303', 'Reserva legal'),
    ('303.01', 'Reserva legal'),
    ('304', 'Resultado de ejercicios anteriores'),
    ('304.01', 'Utilidad de ejercicios anteriores'),
    ('304.02', 'Pérdida de ejercicios anteriores'),
    ('305', 'Resultado del ejercicio'),
    ('305.01', 'Utilidad del ejercicio'),
    ('305.02', 'Pérdida del ejercicio'),
    -- ingresos (400 - 499.99)
    ('401', 'Ingresos'),
    ('401.01', 'Ventas y/o servicios gravados a la tasa general'),
    ('401.04', 'Ventas y/o servicios gravados al 0%'),
    ('401.07', 'Ventas y/o servicios exentos'),
    ('402', 'Devoluciones, descuentos o bonificaciones sobre ingresos'),
    ('402.01', 'Devoluciones, descuentos o bonificaciones sobre ventas y/o servicios a la tasa general'),
    ('403', 'Otros ingresos'),
    ('403.01', 'Otros ingresos'),
    -- costos (500 - 599.99)
    ('501', 'Costo de venta y/o servicio'),
    ('501.01', 'Costo de venta'),
    ('501.02', 'Costo de servicios (Mano de obra)'),
    ('502', 'Compras'),
    ('502.01', 'Compras nacionales'),
    ('504', 'Otras cuentas de costos'),
    ('504.01', 'Gastos indirectos de fabricación'),
    -- gastos (600 - 699.99)
    ('601', 'Gastos generales'),
    ('601.01', 'Sueldos y salarios'),
    ('601.34', 'Honorarios a personas físicas residentes nacionales'),
    ('601.45', 'Arrendamiento a personas físicas residentes nacionales'),
    ('601.48', 'Combustibles y lubricantes'),
    ('601.50', 'Teléfono, internet'),
    ('601.52', 'Energía eléctrica'),
    ('601.55', 'Papelería y artículos de oficina'),
    ('601.84', 'Otros gastos generales'),
    ('602', 'Gastos de venta'),
    ('602.01', 'Sueldos y salarios'),
    ('603', 'Gastos de administración'),
    ('603.01', 'Sueldos y salarios'),
    -- resultado integral de financiamiento (700 - 799.99)
    ('701', 'Gastos financieros'),
    ('701.01', 'Pérdida cambiaria'),
    ('701.04', 'Intereses a cargo bancario nacional'),
    ('701.10', 'Comisiones bancarias'),
    ('702', 'Productos financieros'),
    ('702.01', 'Utilidad cambiaria'),
    ('702.04', 'Intereses a favor bancarios nacional');

-- Catálogo de bancos del SAT (una selección)
INSERT INTO bancos (clave, nombre) VALUES
    (2, 'BANAMEX'),
    (12, 'BBVA BANCOMER'),
    (14, 'SANTANDER'),
    (72, 'BANORTE');

-- Catálogo de métodos de pago del SAT (una selección)
INSERT INTO metodospago (metodopago, descripcion) VALUES
    (1, 'Efectivo'),
    (2, 'Cheque nominativo'),
    (3, 'Transferencia electrónica de fondos'),
    (4, 'Tarjeta de crédito'),
    (28, 'Tarjeta de débito'),
    (99, 'Otros');

COMMIT;
