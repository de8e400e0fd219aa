-- MiviTra: base de datos de la aplicación (function.conecta2).
-- La compilación la convierte en empresa2010.accdb en la carpeta de salida.
-- Tipos declarados: ver db/mivitra.sql.

PRAGMA foreign_keys = OFF;
BEGIN TRANSACTION;

-- Datos de registro del programa (una sola fila). version: 'Estandar' o 'Multiempresa'.
-- licenciafecha1/2 se leen con ToString() y se cortan como dd/MM/yyyy.
CREATE TABLE propietario (
    version TEXT COLLATE NOCASE,
    propietario TEXT COLLATE NOCASE,
    clave TEXT COLLATE NOCASE,
    serie1 TEXT COLLATE NOCASE,
    serie2 TEXT COLLATE NOCASE,
    serie3 TEXT COLLATE NOCASE,
    serie4 TEXT COLLATE NOCASE,
    licenciafecha1 DATETIME,
    licenciafecha2 DATETIME,
    licenciaserie1 TEXT COLLATE NOCASE,
    licenciaserie2 TEXT COLLATE NOCASE,
    licenciaserie3 TEXT COLLATE NOCASE,
    licenciaserie4 TEXT COLLATE NOCASE,
    numcomputadoras INT
);

-- Equipos conectados (uno por nombre de máquina)
CREATE TABLE controldecomputadoras (
    computadora TEXT COLLATE NOCASE,
    fecha DATETIME
);

-- Usuarios del control de acceso; clave = function.Codifica(contraseña)
CREATE TABLE usuarios (
    usuario TEXT COLLATE NOCASE,
    clave TEXT COLLATE NOCASE,
    tipousuario TEXT COLLATE NOCASE
);

-- Sin series válidas: la licencia sigue en vigor y el arranque se detiene en Registro.
INSERT INTO propietario (version, propietario, clave, serie1, serie2, serie3, serie4,
                         licenciafecha1, licenciafecha2,
                         licenciaserie1, licenciaserie2, licenciaserie3, licenciaserie4,
                         numcomputadoras)
    VALUES ('Estandar', '', '', '', '', '', '', NULL, NULL, '', '', '', '', 1);

-- Usuario ADMIN, contraseña 'admin': Codifica("admin") = '!!!!!ojneb'
-- ("admin" + 5 espacios, al revés, cada carácter ASCII + 1)
INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('ADMIN', '!!!!!ojneb', 'ADMINISTRADOR');

COMMIT;
