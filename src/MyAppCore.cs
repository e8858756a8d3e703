/*
 * Game host built on AppCoreBase. Its property overrides feed the framework the app settings,
 * canvas size and resource counts. Its start* overrides choose which scene class to show.
 * newAppContext wires a context to this core and a MyLevelManager, and LoadContent registers all
 * images and sounds after the base content load.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using JTCore;
using JTAppBase;

namespace JTApp
{
	public class MyAppCore : AppCoreBase
	{
		public override string appVersionString { get { return MyAppConfig.appVersionString; } }
		public override string appCopyrightString { get { return MyAppConfig.appCopyrightString; } }
		public override int appGameId { get { return MyAppConfig.appGameId; } }
		public override string appWebSecretKey { get { return MyAppConfig.appWebSecretKey; } }
		public override string appDescName { get { return MyAppConfig.appDescName; } }
		/// <summary>
		/// unchecked keeps the ARGB bit pattern of the uint when it does not fit in int.
		/// </summary>
		public override int colorBackground { get { return unchecked((int)MyAppConfig.colorBackground); } }
		public override string appWebUrl { get { return "http://www.torrilia.example/winphone/"; } }

		public MyAppCore()
			: base()
		{
		}
		/// <summary>
		/// The level list is rebuilt after the manager is attached, so the returned context already
		/// has its levels.
		/// </summary>
		protected override JTAppContext newAppContext()
		{
			JTAppContext appContext = new MyAppContext_WinPhone();
			appContext.appCore = this;
			appContext.setLevelManager(new MyLevelManager(appContext));
			appContext.getLevelManager().rebuildLevelList();
			return appContext;
		}

		/// <summary>
		/// This cast relies on newAppContext creating a MyAppContext subclass.
		/// </summary>
		public MyAppContext myAppContext { get { return (MyAppContext)appContext; } }
		protected override void Initialize()
		{
			base.Initialize();
		}
		protected override void LoadContent()
		{
			base.LoadContent();
			MyResourceLoader.loadResources(this);
		}
		/// <summary>
		/// Each start* override runs the base hook first, then swaps in the app's own scene.
		/// </summary>
		public override void startTitle()
		{
			base.startTitle();
			startScene(new MyTitleScene(myAppContext));
		}
		public override void startGameOver()
		{
			base.startGameOver();
			startScene(new MyGameOverScene(myAppContext));
		}
		public override void startTools()
		{
			base.startTools();
			startScene(new MyToolsScene(myAppContext));
		}
		public override void startPauseScene()
		{
			base.startPauseScene();
			// The pause scene receives the scene it interrupts.
			startScene(new MyPauseScene(myAppContext, currentScene));
		}
		public override bool isGameScene()
		{
            // True only while the current scene derives from GameSceneBase.
            return (currentScene is GameSceneBase);
		}

		public override int imagesNum { get { return MyResource.IMAGES_NUM; } }
		public override int soundsNum { get { return MyResource.SOUNDS_NUM; } }

		// keep this sync with MyConstant.cs
        public override int canvasLayout { get { return MyConstant.CANVAS_LAYOUT_STATIC; } }
		/// <summary>
		/// Matches GameSceneBase.CANVAS_WIDTH and CANVAS_HEIGHT.
		/// </summary>
		public override int canvasWidth { get { return 480; } }
		public override int canvasHeight { get { return 320; } }
        public override int acceleromterType { get { return MyConstant.ACCELEROMETER_TYPE; } }
	}
}
