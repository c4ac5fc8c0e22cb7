-- BD_MARCAJE for MariaDB (standing in for SQL Server), loaded into database dbo by
-- stubs/mariadb/start with sql_mode MSSQL. Tables are created only when missing, views and
-- procedures are replaced, catalogue rows are inserted only when missing: loading it again keeps
-- the data. Procedure values bind by position, so parameter order is the order the DAO passes.

-- ---------------------------------------------------------------- reports
CREATE TABLE IF NOT EXISTS Reporte (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  NombreMostrar VARCHAR(200), NombreReporte VARCHAR(200), Ruta VARCHAR(500), Xml LONGTEXT,
  Descripcion VARCHAR(500), StringSql TEXT, StringSqlValores TEXT, Estatus INT NOT NULL DEFAULT 1,
  IdModulo INT NOT NULL DEFAULT 1, ImpImpresora TINYINT(1) NOT NULL DEFAULT 0,
  TipoListado TINYINT(1) NOT NULL DEFAULT 0, Usuario VARCHAR(100), FechaOperacion DATETIME,
  EstacionPc VARCHAR(100));

CREATE TABLE IF NOT EXISTS ReporteModulo (Id INT PRIMARY KEY, NombreDescriptivo VARCHAR(200));
INSERT IGNORE INTO ReporteModulo VALUES (1, 'MARCAJE'), (2, 'PERSONAL');

-- Control types a report parameter is asked with.
CREATE TABLE IF NOT EXISTS TipoC (Id SMALLINT PRIMARY KEY, Nombre VARCHAR(100), Estatus INT NOT NULL DEFAULT 1);
INSERT IGNORE INTO TipoC VALUES (1, 'TEXTO', 1), (2, 'FECHA', 1), (3, 'LISTA', 1), (4, 'CHECK', 1);

CREATE TABLE IF NOT EXISTS ReporteParametroDetalle (
  Id INT AUTO_INCREMENT PRIMARY KEY, IdReporte INT NOT NULL, Secuencia INT NOT NULL,
  Etiqueta VARCHAR(200), Descripcion VARCHAR(500), IdTipoC SMALLINT NOT NULL,
  Dependencia VARCHAR(500), ValueMember VARCHAR(200), DisplayMember VARCHAR(200), CommandSql TEXT,
  Opcional TINYINT(1) NOT NULL DEFAULT 0, Multiselect TINYINT(1) NOT NULL DEFAULT 0, Valor VARCHAR(500),
  TipoDependencia VARCHAR(100), DeSistema TINYINT(1) NOT NULL DEFAULT 0);

CREATE OR REPLACE VIEW VW_Reportes AS
  SELECT Id, NombreMostrar, NombreReporte, Ruta, Xml, Descripcion, StringSql, StringSqlValores,
         Estatus, IdModulo, ImpImpresora, TipoListado FROM Reporte;
CREATE OR REPLACE VIEW VW_ReporteModulo AS SELECT Id, NombreDescriptivo FROM ReporteModulo;
CREATE OR REPLACE VIEW VW_TipoC AS SELECT Id, Nombre, Estatus FROM TipoC;
CREATE OR REPLACE VIEW VW_ReporteParametroDetalle AS
  SELECT Id, Secuencia, Etiqueta, Descripcion, IdReporte, IdTipoC, Dependencia, ValueMember,
         DisplayMember, CommandSql, Opcional, Multiselect, Valor, TipoDependencia, DeSistema
  FROM ReporteParametroDetalle;

DELIMITER //
CREATE OR REPLACE PROCEDURE InsertReporte(pNombreMostrar VARCHAR(200), pNombreReporte VARCHAR(200),
  pRuta VARCHAR(500), pXml LONGTEXT, pDescripcion VARCHAR(500), pStringSql TEXT, pStringSqlValores TEXT,
  pEstatus INT, pIdModulo INT, pImpImpresora TINYINT(1), pTipoListado TINYINT(1), pUsuario VARCHAR(100),
  pFechaOperacion DATETIME, pEstacionPc VARCHAR(100), INOUT id INT)
BEGIN
  INSERT INTO Reporte (NombreMostrar, NombreReporte, Ruta, Xml, Descripcion, StringSql, StringSqlValores,
    Estatus, IdModulo, ImpImpresora, TipoListado, Usuario, FechaOperacion, EstacionPc)
  VALUES (pNombreMostrar, pNombreReporte, pRuta, pXml, pDescripcion, pStringSql, pStringSqlValores,
    pEstatus, pIdModulo, pImpImpresora, pTipoListado, pUsuario, pFechaOperacion, pEstacionPc);
  SET id = LAST_INSERT_ID();
END //

CREATE OR REPLACE PROCEDURE UpdateReporte(id INT, pNombreMostrar VARCHAR(200), pNombreReporte VARCHAR(200),
  pRuta VARCHAR(500), pXml LONGTEXT, pDescripcion VARCHAR(500), pStringSql TEXT, pStringSqlValores TEXT,
  pEstatus INT, pIdModulo INT, pImpImpresora TINYINT(1), pTipoListado TINYINT(1), pUsuario VARCHAR(100),
  pFechaOperacion DATETIME, pEstacionPc VARCHAR(100))
BEGIN
  UPDATE Reporte SET NombreMostrar = pNombreMostrar, NombreReporte = pNombreReporte, Ruta = pRuta,
    Xml = pXml, Descripcion = pDescripcion, StringSql = pStringSql, StringSqlValores = pStringSqlValores,
    Estatus = pEstatus, IdModulo = pIdModulo, ImpImpresora = pImpImpresora, TipoListado = pTipoListado,
    Usuario = pUsuario, FechaOperacion = pFechaOperacion, EstacionPc = pEstacionPc
  WHERE Reporte.Id = id;
END //

-- The parameters of one report, replaced as a whole. pXml holds one element per parameter:
-- <Parametros><Parametro><Secuencia>1</Secuencia><Etiqueta/><Descripcion/><IdTipoC>1</IdTipoC>
-- <Dependencia/><ValueMember/><DisplayMember/><CommandSql/><Opcional>0</Opcional>
-- <Multiselect>0</Multiselect><Valor/><TipoDependencia/><DeSistema>0</DeSistema></Parametro>...</Parametros>
-- Flags are 1/0 (or true/false).
-- A text of the XML, decoded as SQL Server's XML reading does (ExtractValue leaves the entities).
CREATE OR REPLACE FUNCTION TextoXml(pXml LONGTEXT, pRuta VARCHAR(100)) RETURNS LONGTEXT
RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(pXml, pRuta),
  '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&amp;', '&') //

CREATE OR REPLACE PROCEDURE InsertReporteParametroDetalle(pXml LONGTEXT, pIdReporte INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(pXml, 'count(/Parametros/Parametro)');
  DECLARE p VARCHAR(50);
  DELETE FROM ReporteParametroDetalle WHERE IdReporte = pIdReporte;
  WHILE i <= n DO
    SET p = CONCAT('/Parametros/Parametro[', i, ']/');
    INSERT INTO ReporteParametroDetalle (IdReporte, Secuencia, Etiqueta, Descripcion, IdTipoC, Dependencia,
      ValueMember, DisplayMember, CommandSql, Opcional, Multiselect, Valor, TipoDependencia, DeSistema)
    VALUES (pIdReporte, TextoXml(pXml, CONCAT(p, 'Secuencia')), TextoXml(pXml, CONCAT(p, 'Etiqueta')),
      TextoXml(pXml, CONCAT(p, 'Descripcion')), TextoXml(pXml, CONCAT(p, 'IdTipoC')),
      TextoXml(pXml, CONCAT(p, 'Dependencia')), TextoXml(pXml, CONCAT(p, 'ValueMember')),
      TextoXml(pXml, CONCAT(p, 'DisplayMember')), TextoXml(pXml, CONCAT(p, 'CommandSql')),
      TextoXml(pXml, CONCAT(p, 'Opcional')) IN ('1', 'true', 'True'),
      TextoXml(pXml, CONCAT(p, 'Multiselect')) IN ('1', 'true', 'True'),
      TextoXml(pXml, CONCAT(p, 'Valor')), TextoXml(pXml, CONCAT(p, 'TipoDependencia')),
      TextoXml(pXml, CONCAT(p, 'DeSistema')) IN ('1', 'true', 'True'));
    SET i = i + 1;
  END WHILE;
END //

-- The database's functions a report may call, and the parameters of one of them.
CREATE OR REPLACE PROCEDURE ListarFuncionesReporte()
BEGIN
  SELECT ROUTINE_NAME AS ObjectName FROM information_schema.ROUTINES
  WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_TYPE = 'FUNCTION' ORDER BY ROUTINE_NAME;
END //

CREATE OR REPLACE PROCEDURE ListarParametrosFunciones(pFuncion VARCHAR(200))
BEGIN
  SELECT PARAMETER_NAME AS ParameterName, DATA_TYPE AS ParameterDataType FROM information_schema.PARAMETERS
  WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = pFuncion AND ORDINAL_POSITION > 0
  ORDER BY ORDINAL_POSITION;
END //
DELIMITER ;

-- ---------------------------------------------------------------- clock-in devices
CREATE TABLE IF NOT EXISTS DispositivoGrupo (Id INT PRIMARY KEY, Nombre VARCHAR(100));
INSERT IGNORE INTO DispositivoGrupo VALUES (1, 'FUTRONIC'), (2, 'DIGITALPERSONA');

CREATE TABLE IF NOT EXISTS DispositivoMarcaje (
  Id INT AUTO_INCREMENT PRIMARY KEY, Modelo VARCHAR(200), Marca VARCHAR(200), Tipo VARCHAR(100),
  Imagen LONGBLOB, IdGrupo INT);

-- The device this terminal clocks in with.
CREATE TABLE IF NOT EXISTS ConfiguracionMarcaje (
  Id INT AUTO_INCREMENT PRIMARY KEY, IdDispositivo INT NOT NULL, Dispositivo VARCHAR(200));

CREATE OR REPLACE VIEW VW_DispositivoMarcaje AS SELECT Id, Modelo, Marca, Tipo, Imagen, IdGrupo FROM DispositivoMarcaje;
CREATE OR REPLACE VIEW VW_ConfiguracionMarcaje AS SELECT Id, IdDispositivo, Dispositivo FROM ConfiguracionMarcaje;
CREATE OR REPLACE VIEW VW_DispositivoGrupo AS SELECT Id, Nombre FROM DispositivoGrupo;

DELIMITER //
CREATE OR REPLACE PROCEDURE InsertarDispositivoMarcaje(pModelo VARCHAR(200), pMarca VARCHAR(200),
  pTipo VARCHAR(100), pImagen LONGBLOB, INOUT id INT, pIdGrupo INT)
BEGIN
  INSERT INTO DispositivoMarcaje (Modelo, Marca, Tipo, Imagen, IdGrupo) VALUES (pModelo, pMarca, pTipo, pImagen, pIdGrupo);
  SET id = LAST_INSERT_ID();
END //

-- With every value but the id null, the device is removed.
CREATE OR REPLACE PROCEDURE UpdateDispositivoMarcaje(id INT, pModelo VARCHAR(200), pMarca VARCHAR(200),
  pTipo VARCHAR(100), pImagen LONGBLOB, pIdGrupo INT)
BEGIN
  IF pModelo IS NULL AND pMarca IS NULL AND pTipo IS NULL AND pImagen IS NULL AND pIdGrupo IS NULL THEN
    DELETE FROM DispositivoMarcaje WHERE DispositivoMarcaje.Id = id;
  ELSE
    UPDATE DispositivoMarcaje SET Modelo = pModelo, Marca = pMarca, Tipo = pTipo, Imagen = pImagen, IdGrupo = pIdGrupo
    WHERE DispositivoMarcaje.Id = id;
  END IF;
END //

CREATE OR REPLACE PROCEDURE InsertarDispositivoMarcajeConf(pIdDispositivo INT, pDispositivo VARCHAR(200), INOUT id INT)
BEGIN
  INSERT INTO ConfiguracionMarcaje (IdDispositivo, Dispositivo) VALUES (pIdDispositivo, pDispositivo);
  SET id = LAST_INSERT_ID();
END //

CREATE OR REPLACE PROCEDURE UpdateDispositivoMarcajeConf(id INT, pIdDispositivo INT, pDispositivo VARCHAR(200))
BEGIN
  UPDATE ConfiguracionMarcaje SET IdDispositivo = pIdDispositivo, Dispositivo = pDispositivo
  WHERE ConfiguracionMarcaje.Id = id;
END //
DELIMITER ;

-- nomina.UpdateReporte: the removal Eliminar sends; an estatus of 0 hides the report everywhere.
DELIMITER //
CREATE OR REPLACE PROCEDURE nomina.UpdateReporte(id INT, pNombreMostrar VARCHAR(200), pNombreReporte VARCHAR(200),
  pRuta VARCHAR(500), pXml LONGTEXT, pStringSql TEXT, pEstatus INT, pUsuario VARCHAR(100),
  pFechaOperacion DATETIME, pEstacionPc VARCHAR(100))
BEGIN
  UPDATE dbo.Reporte SET NombreMostrar = pNombreMostrar, NombreReporte = pNombreReporte, Ruta = pRuta,
    Xml = pXml, StringSql = pStringSql, Estatus = pEstatus, Usuario = pUsuario,
    FechaOperacion = pFechaOperacion, EstacionPc = pEstacionPc
  WHERE dbo.Reporte.Id = id;
END //
DELIMITER ;

-- ---------------------------------------------------------------- business layer
-- A person is keyed by IdPersonal in the NORMAL edition and by Cedula in the other. Procedures
-- that take one text key (pClave) read it as a Cedula when some person has that Cedula, else as
-- an IdPersonal; those that take both resolve IdPersonal from the Cedula when it is 0.
CREATE TABLE IF NOT EXISTS Cargo (IdCargo INT AUTO_INCREMENT PRIMARY KEY, Descripcion VARCHAR(200) NOT NULL);

CREATE TABLE IF NOT EXISTS Personal (
  IdPersonal INT AUTO_INCREMENT PRIMARY KEY, Cedula VARCHAR(20) NOT NULL, Nombres VARCHAR(100) NOT NULL,
  Apellidos VARCHAR(100) NOT NULL, FechaIngreso DATE, FechaNacimiento DATE, Direccion VARCHAR(300),
  Telefono VARCHAR(30), Celular VARCHAR(30), UsaCarnet TINYINT(1) NOT NULL DEFAULT 0, NumeroCarnet VARCHAR(50),
  Fotografia LONGBLOB, Nacionalidad INT NOT NULL DEFAULT 0, Activo TINYINT(1) NOT NULL DEFAULT 1, IdCargo INT,
  MarcajeInterdiario TINYINT(1) NOT NULL DEFAULT 0);

-- One stored fingerprint template of a person.
CREATE TABLE IF NOT EXISTS Patron (
  IdPatron INT AUTO_INCREMENT PRIMARY KEY, IdPersonal INT NOT NULL, Mano INT NOT NULL, Dedo INT NOT NULL, Patron LONGBLOB);

-- The application's users; Clave is kept encrypted (QuaroRen.Identity.Crypto).
CREATE TABLE IF NOT EXISTS Seguridad (
  IdSeguridad INT AUTO_INCREMENT PRIMARY KEY, IdPersonal INT, UserName VARCHAR(50) NOT NULL UNIQUE,
  Clave VARCHAR(500) NOT NULL, Rol INT NOT NULL DEFAULT 1);

-- One entry/exit record per person and day.
CREATE TABLE IF NOT EXISTS ControlAcceso (
  IdControlAcceso INT AUTO_INCREMENT PRIMARY KEY, IdPersonal INT NOT NULL, Fecha DATE NOT NULL,
  HoraEntrada DATETIME, HoraSalida DATETIME, IdPatronEntrada INT, FotografiaEntrada LONGBLOB,
  IdPatronSalida INT, FotografiaSalida LONGBLOB, UsoCarnet TINYINT(1), IdZonaHoraria VARCHAR(100));

-- Every punch, entry or exit (TipoMarcaje 0 ENTRADA, 1 SALIDA).
CREATE TABLE IF NOT EXISTS Marcaje (
  IdMarcaje INT AUTO_INCREMENT PRIMARY KEY, IdPersonal INT NOT NULL, TipoMarcaje INT NOT NULL, Fecha DATETIME NOT NULL,
  UsoCarnet TINYINT(1), IdPatron INT, IdZonaHoraria VARCHAR(100), Fotografia LONGBLOB);

CREATE OR REPLACE VIEW VW_Personal AS
  SELECT p.IdPersonal, p.Cedula, p.Nombres, p.Apellidos, p.FechaIngreso, p.FechaNacimiento, p.Direccion,
         p.Telefono, p.Celular, p.UsaCarnet, p.NumeroCarnet, p.Fotografia, p.Nacionalidad, p.Activo, p.IdCargo,
         c.Descripcion AS Cargo, p.MarcajeInterdiario, s.UserName AS UsuarioAplicacion,
         (SELECT MAX(a.HoraEntrada) FROM ControlAcceso a WHERE a.IdPersonal = p.IdPersonal) AS FechaUltimaEntrada,
         (SELECT MAX(a.HoraSalida) FROM ControlAcceso a WHERE a.IdPersonal = p.IdPersonal) AS FechaUltimaSalida
  FROM Personal p LEFT JOIN Cargo c ON c.IdCargo = p.IdCargo LEFT JOIN Seguridad s ON s.IdPersonal = p.IdPersonal;

DELIMITER //
CREATE OR REPLACE PROCEDURE ListarPersonal(pClave VARCHAR(20))
BEGIN
  SELECT * FROM VW_Personal v
  WHERE pClave IS NULL OR v.Cedula = pClave
     OR (CAST(v.IdPersonal AS CHAR) = pClave AND NOT EXISTS (SELECT 1 FROM Personal c WHERE c.Cedula = pClave))
  ORDER BY v.Apellidos, v.Nombres;
END //

CREATE OR REPLACE PROCEDURE ListarPatronesPersonalActivo()
BEGIN
  SELECT p.IdPersonal, t.IdPatron, p.Cedula, p.Nombres, p.Apellidos, p.Nacionalidad, p.Fotografia, t.Patron AS Template
  FROM Patron t JOIN Personal p ON p.IdPersonal = t.IdPersonal
  WHERE p.Activo = 1 AND t.Patron IS NOT NULL ORDER BY t.IdPatron;
END //

CREATE OR REPLACE PROCEDURE ListarCarnetPersonal()
BEGIN
  SELECT * FROM VW_Personal WHERE Activo = 1 AND UsaCarnet = 1 AND NumeroCarnet IS NOT NULL;
END //

CREATE OR REPLACE PROCEDURE CantMarcajeDiariaxTrabajador(pCedula VARCHAR(20), pIdPersonal INT)
BEGIN
  IF IFNULL(pIdPersonal, 0) = 0 THEN SET pIdPersonal = (SELECT IdPersonal FROM Personal WHERE Cedula = pCedula LIMIT 1); END IF;
  SELECT COUNT(*) AS Cantidad FROM Marcaje WHERE IdPersonal = pIdPersonal AND DATE(Fecha) = CURDATE();
END //

CREATE OR REPLACE PROCEDURE ObtenerUltimoMarcaje()
BEGIN
  SELECT MAX(Fecha) AS Fecha FROM Marcaje;
END //

CREATE OR REPLACE PROCEDURE ObtenerUltimosAccesos(pClave VARCHAR(20))
BEGIN
  SELECT m.TipoMarcaje, m.Fecha FROM Marcaje m JOIN Personal p ON p.IdPersonal = m.IdPersonal
  WHERE p.Cedula = pClave
     OR (CAST(p.IdPersonal AS CHAR) = pClave AND NOT EXISTS (SELECT 1 FROM Personal c WHERE c.Cedula = pClave))
  ORDER BY m.Fecha DESC, m.IdMarcaje DESC LIMIT 5;
END //

CREATE OR REPLACE PROCEDURE ObtenerAccesoPorFecha(pIdPersonal INT, pCedula VARCHAR(20), pFecha DATETIME)
BEGIN
  IF IFNULL(pIdPersonal, 0) = 0 THEN SET pIdPersonal = (SELECT IdPersonal FROM Personal WHERE Cedula = pCedula LIMIT 1); END IF;
  SELECT a.IdPersonal, p.Cedula, a.Fecha, a.HoraEntrada, a.HoraSalida, a.IdPatronEntrada, a.FotografiaEntrada,
         a.UsoCarnet, a.IdZonaHoraria
  FROM ControlAcceso a JOIN Personal p ON p.IdPersonal = a.IdPersonal
  WHERE a.IdPersonal = pIdPersonal AND a.Fecha = DATE(pFecha) ORDER BY a.IdControlAcceso DESC LIMIT 1;
END //

-- A punch: with the day's entry carried in (pHoraEntrada) it is the exit, set or moved on that
-- day's record; without it, in interdaily mode, it closes the previous day's open entry as the
-- exit; otherwise it opens the day's record as the entry. Every punch is also kept in Marcaje.
-- tipo comes back 0 (ENTRADA) or 1 (SALIDA).
CREATE OR REPLACE PROCEDURE GuardarMarcaje(pIdPersonal INT, pCedula VARCHAR(20), pIdPatron INT,
  pIdZonaHoraria VARCHAR(100), pUsoCarnet TINYINT(1), pFecha DATETIME, pFotografia LONGBLOB,
  pHoraEntrada DATETIME, pModoInterdiario TINYINT(1), INOUT tipo INT)
BEGIN
  DECLARE vAbierto INT DEFAULT NULL;
  IF IFNULL(pIdPersonal, 0) = 0 THEN SET pIdPersonal = (SELECT IdPersonal FROM Personal WHERE Cedula = pCedula LIMIT 1); END IF;
  IF pHoraEntrada IS NOT NULL THEN
    SET vAbierto = (SELECT MAX(IdControlAcceso) FROM ControlAcceso WHERE IdPersonal = pIdPersonal AND Fecha = DATE(pFecha));
  ELSEIF pModoInterdiario THEN
    SET vAbierto = (SELECT MAX(IdControlAcceso) FROM ControlAcceso WHERE IdPersonal = pIdPersonal
                    AND Fecha = DATE(pFecha) - INTERVAL 1 DAY AND HoraSalida IS NULL);
  END IF;
  IF vAbierto IS NOT NULL THEN
    UPDATE ControlAcceso SET HoraSalida = pFecha, IdPatronSalida = pIdPatron, FotografiaSalida = pFotografia
    WHERE IdControlAcceso = vAbierto;
    SET tipo = 1;
  ELSE
    INSERT INTO ControlAcceso (IdPersonal, Fecha, HoraEntrada, IdPatronEntrada, FotografiaEntrada, UsoCarnet, IdZonaHoraria)
    VALUES (pIdPersonal, DATE(pFecha), pFecha, pIdPatron, pFotografia, pUsoCarnet, pIdZonaHoraria);
    SET tipo = 0;
  END IF;
  INSERT INTO Marcaje (IdPersonal, TipoMarcaje, Fecha, UsoCarnet, IdPatron, IdZonaHoraria, Fotografia)
  VALUES (pIdPersonal, tipo, pFecha, pUsoCarnet, pIdPatron, pIdZonaHoraria, pFotografia);
END //

CREATE OR REPLACE PROCEDURE ListarPatron(pClave VARCHAR(20), pMano INT, pDedo INT)
BEGIN
  SELECT t.IdPatron, t.IdPersonal, p.Cedula, t.Mano, t.Dedo, t.Patron
  FROM Patron t JOIN Personal p ON p.IdPersonal = t.IdPersonal
  WHERE t.Mano = pMano AND t.Dedo = pDedo AND (p.Cedula = pClave
     OR (CAST(p.IdPersonal AS CHAR) = pClave AND NOT EXISTS (SELECT 1 FROM Personal c WHERE c.Cedula = pClave)))
  ORDER BY t.IdPatron DESC LIMIT 1;
END //

CREATE OR REPLACE PROCEDURE EliminarPatron(pIdPatron INT)
BEGIN
  DELETE FROM Patron WHERE IdPatron = pIdPatron;
END //

CREATE OR REPLACE PROCEDURE ListarSeguridad()
BEGIN
  SELECT IdSeguridad, IdPersonal, UserName, Clave, Rol FROM Seguridad ORDER BY UserName;
END //

-- A position with IdCargo 0 is inserted, any other updated.
CREATE OR REPLACE PROCEDURE GuardarCargo(pIdCargo INT, pDescripcion VARCHAR(200))
BEGIN
  IF pIdCargo = 0 THEN
    INSERT INTO Cargo (Descripcion) VALUES (pDescripcion);
  ELSE
    UPDATE Cargo SET Descripcion = pDescripcion WHERE IdCargo = pIdCargo;
  END IF;
END //
DELIMITER ;

DELIMITER //
-- The application user of a person: created, or replaced when the person has one.
CREATE OR REPLACE PROCEDURE GuardarSeguridad(pIdPersonal INT, pUserName VARCHAR(50), pClave VARCHAR(500), pRol INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Seguridad WHERE IdPersonal = pIdPersonal) THEN
    UPDATE Seguridad SET UserName = pUserName, Clave = pClave, Rol = pRol WHERE IdPersonal = pIdPersonal;
  ELSE
    INSERT INTO Seguridad (IdPersonal, UserName, Clave, Rol) VALUES (pIdPersonal, pUserName, pClave, pRol);
  END IF;
END //

CREATE OR REPLACE PROCEDURE CambiarClaveSeguridad(pIdSeguridad INT, pClave VARCHAR(500))
BEGIN
  UPDATE Seguridad SET Clave = pClave WHERE IdSeguridad = pIdSeguridad;
END //
DELIMITER ;

DELIMITER //
CREATE OR REPLACE PROCEDURE ListarCargo()
BEGIN
  SELECT IdCargo, Descripcion FROM Cargo ORDER BY Descripcion;
END //

-- A person with id 0 is inserted and gets the new id back; any other is updated.
CREATE OR REPLACE PROCEDURE GuardarPersonal(pCedula VARCHAR(20), pNombres VARCHAR(100), pApellidos VARCHAR(100),
  pFechaIngreso DATE, pFechaNacimiento DATE, pDireccion VARCHAR(300), pTelefono VARCHAR(30), pCelular VARCHAR(30),
  pUsaCarnet TINYINT(1), pNumeroCarnet VARCHAR(50), pFotografia LONGBLOB, pNacionalidad INT, pActivo TINYINT(1),
  pIdCargo INT, pMarcajeInterdiario TINYINT(1), INOUT id INT)
BEGIN
  IF id = 0 THEN
    INSERT INTO Personal (Cedula, Nombres, Apellidos, FechaIngreso, FechaNacimiento, Direccion, Telefono, Celular,
      UsaCarnet, NumeroCarnet, Fotografia, Nacionalidad, Activo, IdCargo, MarcajeInterdiario)
    VALUES (pCedula, pNombres, pApellidos, pFechaIngreso, pFechaNacimiento, pDireccion, pTelefono, pCelular,
      pUsaCarnet, pNumeroCarnet, pFotografia, pNacionalidad, pActivo, pIdCargo, pMarcajeInterdiario);
    SET id = LAST_INSERT_ID();
  ELSE
    UPDATE Personal SET Cedula = pCedula, Nombres = pNombres, Apellidos = pApellidos, FechaIngreso = pFechaIngreso,
      FechaNacimiento = pFechaNacimiento, Direccion = pDireccion, Telefono = pTelefono, Celular = pCelular,
      UsaCarnet = pUsaCarnet, NumeroCarnet = pNumeroCarnet, Fotografia = pFotografia, Nacionalidad = pNacionalidad,
      Activo = pActivo, IdCargo = pIdCargo, MarcajeInterdiario = pMarcajeInterdiario
    WHERE Personal.IdPersonal = id;
  END IF;
END //

-- A finger's template; the person is taken from pIdPersonal, or from the Cedula when it is 0.
CREATE OR REPLACE PROCEDURE GuardarPatron(pIdPersonal INT, pCedula VARCHAR(20), pMano INT, pDedo INT, pPatron LONGBLOB, INOUT id INT)
BEGIN
  IF IFNULL(pIdPersonal, 0) = 0 THEN SET pIdPersonal = (SELECT IdPersonal FROM Personal WHERE Cedula = pCedula LIMIT 1); END IF;
  INSERT INTO Patron (IdPersonal, Mano, Dedo, Patron) VALUES (pIdPersonal, pMano, pDedo, pPatron);
  SET id = LAST_INSERT_ID();
END //
DELIMITER ;
