CREATE TABLE IF NOT EXISTS images (
	img_id int NOT NULL AUTO_INCREMENT,
	img_loc varchar(1024) NOT NULL,
	is_a_folder tinyint NOT NULL DEFAULT 0,
	img_state varchar(16) NOT NULL,
	folder_id int NOT NULL DEFAULT -1,
	small_thumb mediumblob NULL,
	large_thumb mediumblob NULL,
	PRIMARY KEY (img_id),
	KEY img_loc (img_loc(255)),
	KEY folder_id (folder_id)
);

CREATE TABLE IF NOT EXISTS folders (
	folder_id int NOT NULL AUTO_INCREMENT,
	parent_folder_id int NULL,
	folder_fullpath varchar(1024) NOT NULL,
	folder_state varchar(16) NOT NULL,
	PRIMARY KEY (folder_id),
	KEY folder_fullpath (folder_fullpath(255)),
	KEY parent_folder_id (parent_folder_id)
);

CREATE TABLE IF NOT EXISTS stdattrs (
	img_id int NOT NULL,
	title text NULL,
	author text NULL,
	subject text NULL,
	PRIMARY KEY (img_id)
);

CREATE TABLE IF NOT EXISTS textattrs (
	img_id int NOT NULL,
	description text NULL,
	keywords text NULL,
	notes text NULL,
	PRIMARY KEY (img_id)
);

CREATE TABLE IF NOT EXISTS imagestdmetadata (
	img_id int NOT NULL,
	exif_version varchar(255) NULL,
	equip_make varchar(255) NULL,
	camera_model varchar(255) NULL,
	width int NULL,
	height int NULL,
	date_taken datetime NULL,
	strExposure varchar(255) NULL,
	dExposure double NULL,
	strAperture varchar(255) NULL,
	dAperture double NULL,
	f_number double NULL,
	iso int NULL,
	flash_fired tinyint NOT NULL DEFAULT 0,
	PRIMARY KEY (img_id)
);

CREATE TABLE IF NOT EXISTS imagelog (
	img_id int NOT NULL,
	date_added datetime NULL,
	view_cnt int NULL DEFAULT 0,
	last_viewed datetime NULL,
	last_data_update datetime NULL,
	PRIMARY KEY (img_id)
);

CREATE TABLE IF NOT EXISTS bucket_groups (
	bucket_grp_id int NOT NULL AUTO_INCREMENT,
	name varchar(255) NULL,
	notes text NULL,
	icon_location varchar(1024) NULL,
	bucket_func_id int NOT NULL DEFAULT 0,
	PRIMARY KEY (bucket_grp_id)
);

CREATE TABLE IF NOT EXISTS buckets (
	bucket_id int NOT NULL AUTO_INCREMENT,
	bucket_grp_id int NOT NULL,
	name varchar(255) NULL,
	notes text NULL,
	icon_location varchar(1024) NULL,
	PRIMARY KEY (bucket_id),
	KEY bucket_grp_id (bucket_grp_id)
);

CREATE TABLE IF NOT EXISTS bucketimages (
	img_id int NOT NULL,
	bucket_id int NOT NULL,
	KEY img_id (img_id),
	KEY bucket_id (bucket_id)
);

CREATE TABLE IF NOT EXISTS agency (
	agency_id int NOT NULL AUTO_INCREMENT,
	agency_name varchar(255) NULL,
	agency_desc text NULL,
	agency_url varchar(1024) NULL,
	agency_uid varchar(255) NULL,
	agency_pw varchar(255) NULL,
	PRIMARY KEY (agency_id)
);

CREATE TABLE IF NOT EXISTS agencystatusdesc (
	status_id int NOT NULL AUTO_INCREMENT,
	status_desc varchar(255) NULL,
	status_order int NOT NULL DEFAULT 0,
	PRIMARY KEY (status_id)
);

CREATE TABLE IF NOT EXISTS agencyimages (
	img_id int NOT NULL,
	agency_id int NOT NULL,
	curr_status int NULL,
	curr_status_dt datetime NULL,
	ttl_qty int NOT NULL DEFAULT 0,
	ttl_amt double NOT NULL DEFAULT 0,
	KEY img_id (img_id),
	KEY agency_id (agency_id)
);

CREATE TABLE IF NOT EXISTS ConfigSettings (
	users_id varchar(64) NOT NULL,
	iVal1 int NULL,
	iVal2 int NULL,
	iVal3 int NULL,
	iVal4 int NULL,
	iVal5 int NULL,
	iVal6 int NULL,
	iVal7 int NULL,
	iVal8 int NULL,
	iVal20 int NULL,
	iVal22 int NULL,
	iVal23 int NULL,
	iVal24 int NULL,
	iVal25 int NULL,
	iVal26 int NULL,
	iVal27 int NULL,
	iVal28 int NULL,
	iVal29 int NULL,
	iVal30 int NULL,
	iVal31 int NULL,
	iVal32 int NULL,
	iVal33 int NULL,
	iVal34 int NULL,
	iVal35 int NULL,
	iVal36 int NULL,
	iVal37 int NULL,
	iVal38 int NULL,
	iVal39 int NULL,
	iVal40 int NULL,
	iVal41 int NULL,
	iVal42 int NULL,
	iVal43 int NULL,
	iVal44 int NULL,
	iVal50 int NULL,
	iVal51 int NULL,
	iVal52 int NULL,
	iVal53 int NULL,
	iVal54 int NULL,
	iVal55 int NULL,
	iVal56 int NULL,
	iVal57 int NULL,
	iVal58 int NULL,
	iVal59 int NULL,
	iVal60 int NULL,
	iVal61 int NULL,
	iVal62 int NULL,
	iVal64 int NULL,
	iVal65 int NULL,
	iVal66 int NULL,
	iVal67 int NULL,
	iVal68 int NULL,
	iVal69 int NULL,
	iVal70 int NULL,
	iVal71 int NULL,
	iVal72 int NULL,
	iVal73 int NULL,
	iVal74 int NULL,
	iVal75 int NULL,
	iVal76 int NULL,
	iVal77 int NULL,
	iVal78 int NULL,
	iVal80 int NULL,
	iVal81 int NULL,
	iVal82 int NULL,
	iVal83 int NULL,
	iVal84 int NULL,
	iVal85 int NULL,
	iVal86 int NULL,
	iVal87 int NULL,
	iVal88 int NULL,
	iVal89 int NULL,
	iVal90 int NULL,
	iVal91 int NULL,
	iVal92 int NULL,
	iVal93 int NULL,
	iVal94 int NULL,
	strVal1 varchar(255) NULL,
	strVal2 varchar(255) NULL,
	strVal10 varchar(255) NULL,
	strVal11 varchar(255) NULL,
	strVal12 varchar(255) NULL,
	strVal14 varchar(255) NULL,
	strVal15 varchar(255) NULL,
	strVal16 varchar(255) NULL,
	strVal17 varchar(255) NULL,
	strVal18 varchar(255) NULL,
	strVal20 varchar(255) NULL,
	strVal21 varchar(255) NULL,
	strVal22 varchar(255) NULL,
	strVal23 varchar(255) NULL,
	strVal24 varchar(255) NULL,
	strVal25 varchar(255) NULL,
	strVal26 varchar(255) NULL,
	strVal27 varchar(255) NULL,
	strVal28 varchar(255) NULL,
	strVal29 varchar(255) NULL,
	strVal63 varchar(255) NULL,
	bigstrVal1 text NULL,
	PRIMARY KEY (users_id)
);

CREATE TABLE IF NOT EXISTS AppInfo (
	db_version varchar(32) NOT NULL,
	PRIMARY KEY (db_version)
);

INSERT IGNORE INTO ConfigSettings (users_id) VALUES ('DBG_Default_UI_User');

INSERT IGNORE INTO AppInfo (db_version) VALUES ('2.6');
