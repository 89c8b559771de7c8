/*
 * Holds one Direct3D texture, its image information and a loaded flag for each art asset name, in
 * three hashtables kept under the same keys. Init reads two placeholder images and calls reset,
 * which points every listed name at the default texture with loaded set to false. load repeats
 * that reset. Then, for each Mapping element of a skin's XML, it swaps in a texture read from the
 * named file. The panel classes call isLoaded, getTexture and getInfo by name while drawing. So
 * the device must be set and Init run before any of these, and Dispose ends the object's use.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace WindowsApplication1 {
	public class ArtAssets : IDisposable {
		#region variables

		#region Defaults
		/// <summary>
		/// This is shared by every name that no skin file has replaced, because reset stores this
		/// same object under each of them.
		/// </summary>
		private Microsoft.DirectX.Direct3D.Texture defaultTexture;
		private Microsoft.DirectX.Direct3D.Texture transparentTexture;
		/// <summary>
		/// Filled through the ref argument of TextureLoader.FromFile. reset copies it into
		/// textureInformation for every name, so getInfo reports the default image's size until a
		/// skin replaces that name.
		/// </summary>
		private Microsoft.DirectX.Direct3D.ImageInformation defaultTextureInfo;
		private Microsoft.DirectX.Direct3D.ImageInformation transparentTextureInfo;
		#endregion

		#region device
		/// <summary>
		/// Init and load create textures on this device, so it must be set before either is called.
		/// </summary>
		private Microsoft.DirectX.Direct3D.Device myDevice;
		public Microsoft.DirectX.Direct3D.Device device{ 
			get{ return myDevice;}
			set{ myDevice = value;}}
		#endregion

		#region Hash tables!
		/// <summary>
		/// There are exactly Constants.NUM_ART_ASSETS (184) names. The loops and hashtable
		/// capacities below are sized by it, so adding or removing a name means changing it too.
		/// </summary>
		private static string[] artAssetNames = new string[]{
				"accomplishment_journal_normal",
				"accomplishment_journal_pressed",
				"accomplishment_journal_rollover",
				"bag_inventory",
				"bag1",
				"bag1_normal",
				"bag1_pressed",
				"bag1_rollover",
				"bag2",
				"bag2_normal",
				"bag2_pressed",
				"bag2_rollover",
				"bag3",
				"bag3_normal",
				"bag3_pressed",
				"bag3_rollover",
				"bag4",
				"bag4_normal",
				"bag4_pressed",
				"bag4_rollover",
				"base_box_center",
				"base_box_center_silver",
				"base_box_titlebar_left",
				"base_box_titlebar_right",
				"base_box_titlebar_top",
				"basepanel_bottomleft",
				"basepanel_bottommid",
				"basepanel_bottomright",
				"basepanel_midleft",
				"basepanel_midright",
				"basepanel_topleft",
				"basepanel_topmid",
				"basepanel_topright",
				"black_translucent",
				"blue_mail_select_highlight",
				"blue_mail_select_highlight_active",
				"blue_mail_select_highlight_active_admin",
				"blue_mail_select_normal",
				"blue_selection",
				"blue_selection_accomplisment_updated",
				"blue_selection_bright",
				"blue_selection_quest_highlight",
				"blue_selection_quest_highlight_active",
				"blue_selection_quest_normal",
				"blue_selection_selectable_reward_highlight",
				"blue_selection_skilltrainer_ghosted",
				"blue_selection_skilltrainer_highlight",
				"blue_selection_skilltrainer_highlight_active",
				"blue_selection_skilltrainer_normal",
				"blue_selection_title_highlight",
				"blue_selection_vendor_item_highlight_active",
				"blue_selection_vendor_item_normal",
				"blue_selection_vendor_item_repair",
				"blue_selection_vendor_item_repair_normal",
				"blue_tracking_select_highlight",
				"blue_tracking_select_highlight_active",
				"blue_tracking_select_normal",
				"box_01_titlebar",
				"box_silver_bottom",
				"box_silver_bottom_left",
				"box_silver_bottom_left_noadorn",
				"box_silver_lower_right",
				"box_silver_lower_right_noadorn",
				"box_silver_side_left",
				"box_silver_side_right",
				"box_silver_upper",
				"box_silver_upper_left",
				"box_silver_upper_left_noadorn",
				"box_silver_upper_right",
				"box_silver_upper_right_noadorn",
				"button_autoattack_highlight",
				"button_autoattack_highlight_mouseover",
				"button_autoattack_highlight_pressed",
				"button_autoattack_mouseover",
				"button_autoattack_normal",
				"button_autoattack_normal_pressed",
				"button_main_mouseover",
				"button_main_normal",
				"button_main_pressed",
				"chat_back",
				"chat_entry_focussed",
				"chat_tab_tier1_middle_back_e",
				"chat_tab_tier1_middle_back_n",
				"chat_tab_tier1_middle_back_w",
				"chat_tab_tier1_middle_front_e",
				"chat_tab_tier1_middle_front_n",
				"chat_tab_tier1_middle_front_w",
				"chat_unread_overlay",
				"crafting_highlight",
				"crafting_normal",
				"crafting_pressed",
				"fellowship_normal",
				"fellowship_pressed",
				"fellowship_rollover",
				"green_selection_vendor_item_stacktoggleon",
				"green_selection_vendor_item_stacktoggleon_highligh t",
				"im_button_close_highlight_active",
				"im_button_close_normal",
				"im_button_close_pressed",
				"im_button_close_rollover",
				"im_button_ghosted",
				"im_button_normal",
				"im_button_pressed",
				"im_button_rollover",
				"im_chat_alert",
				"inventory_normal",
				"inventory_pressed",
				"inventory_rollover",
				"journal_normal",
				"journal_pressed",
				"journal_rollover",
				"LetterBoxBottom",
				"LFP_Top_BG",
				"LFP_Unavailable_Overlay",
				"main_menu_normal",
				"main_menu_pressed",
				"main_menu_rollover",
				"map_normal",
				"map_pressed",
				"map_rollover",
				"money_player_all_background",
				"no_hope_no_dread",
				"options_panel_divider",
				"panel_border",
				"pedigree_bg",
				"quest_normal",
				"quest_pressed",
				"quest_rollover",
				"selection_inanimate_backdrop",
				"social_panel_list_elements_highlight_bottom_center",
				"social_panel_list_elements_highlight_bottom_left",
				"social_panel_list_elements_highlight_center",
				"social_panel_list_elements_highlight_lower_right",
				"social_panel_list_elements_highlight_middle_left",
				"social_panel_list_elements_highlight_middle_right",
				"social_panel_list_elements_highlight_top_center",
				"social_panel_list_elements_highlight_top_left",
				"social_panel_list_elements_highlight_top_right",
				"social_panel_list_elements_normal_bottom_center",
				"social_panel_list_elements_normal_bottom_left",
				"social_panel_list_elements_normal_lower_right",
				"social_panel_list_elements_normal_middle_left",
				"social_panel_list_elements_normal_middle_right",
				"social_panel_list_elements_normal_top_center",
				"social_panel_list_elements_normal_top_left",
				"social_panel_list_elements_normal_top_right",
				"tab_tier1_middle_back_e",
				"tab_tier1_middle_back_e_sm",
				"tab_tier1_middle_back_n",
				"tab_tier1_middle_back_n_sm",
				"tab_tier1_middle_back_w",
				"tab_tier1_middle_back_w_sm",
				"tab_tier1_middle_front_e",
				"tab_tier1_middle_front_e_sm",
				"tab_tier1_middle_front_n",
				"tab_tier1_middle_front_n_sm",
				"tab_tier1_middle_front_w",
				"tab_tier1_middle_front_w_sm",
				"textbutton_left_ghosted",
				"textbutton_left_highlighted_mouseover",
				"textbutton_left_highlighted_normal",
				"textbutton_left_highlighted_pressed",
				"textbutton_left_mouseover",
				"textbutton_left_normal",
				"textbutton_left_pressed",
				"textbutton_mid_ghosted",
				"textbutton_mid_highlighted_mouseover",
				"textbutton_mid_highlighted_normal",
				"textbutton_mid_highlighted_pressed",
				"textbutton_mid_mouseover",
				"textbutton_mid_normal",
				"textbutton_mid_pressed",
				"textbutton_right_ghosted",
				"textbutton_right_highlighted_mouseover",
				"textbutton_right_highlighted_normal",
				"textbutton_right_highlighted_pressed",
				"textbutton_right_mouseover",
				"textbutton_right_normal",
				"textbutton_right_pressed",
				"tga_empty",
				"titlebar_X_2",
				"titlebar_X_2_mouseover",
				"titlebar_X_2_pressed",
				"Who_MyOptions_BG"};

		/// <summary>
		/// Capacity NUM_ART_ASSETS with load factor 1 sizes the tables to the known asset count.
		/// </summary>
		private Hashtable textures = new Hashtable(Constants.NUM_ART_ASSETS, 1);
		/// <summary>
		/// Keyed like textures. The values are boxed ImageInformation structs, so getInfo hands
		/// back a copy.
		/// </summary>
		private Hashtable textureInformation = new Hashtable(Constants.NUM_ART_ASSETS, 1);
		/// <summary>
		/// Holds a boxed bool per name. It is true only for entries that load replaced from a file,
		/// and those are the only textures reset disposes.
		/// </summary>
		private Hashtable loaded = new Hashtable(Constants.NUM_ART_ASSETS, 1);
		#endregion

		#endregion

		#region constructor

		public ArtAssets(){
		}
		/// <summary>
		/// Releases each texture stored in the table, then both placeholders, and drops the tables.
		/// Init must have run first, because the placeholder fields are otherwise null and the
		/// calls on them fail.
		/// </summary>
		public void Dispose(){
			// Every key is visited, so art loaded under a name outside artAssetNames is released too.
			foreach(string name in textures.Keys){
				((Microsoft.DirectX.Direct3D.Texture)textures[name]).Dispose();
			}
			textures = null;
			textureInformation = null;
			loaded = null;
			defaultTexture.Dispose();
			transparentTexture.Dispose();
		}

		#endregion

		/// <summary>
		/// Tells the panels whether a name holds art from a skin file or the default placeholder.
		/// The name must be a key: an unknown name gives null from the Hashtable, and unboxing null
		/// to bool throws NullReferenceException.
		/// </summary>
		public bool isLoaded(string name){
			return (bool)loaded[name];
		}

		/// <summary>
		/// Returns the default texture for a name no skin replaced, and null for a name that is not
		/// a key at all.
		/// </summary>
		public Microsoft.DirectX.Direct3D.Texture getTexture(string name){
			return (Microsoft.DirectX.Direct3D.Texture)textures[name];
		}
		/// <summary>
		/// Unboxes the stored struct. As with isLoaded, an unknown name throws because null cannot
		/// be unboxed to ImageInformation.
		/// </summary>
		public Microsoft.DirectX.Direct3D.ImageInformation getInfo(string name){
			return (Microsoft.DirectX.Direct3D.ImageInformation)textureInformation[name];
		}
		/// <summary>
		/// The device must be set before this call. If the placeholder files fail to load, a
		/// message is shown and the error is passed on to the caller, since every unloaded name
		/// is drawn with them.
		/// </summary>
		public void Init(){
			try {
				// A8R8G8B8 keeps an alpha channel, and Pool.Managed has Direct3D restore the
				// texture after a device reset. The image's real size comes back through
				// defaultTextureInfo.
				defaultTexture = Microsoft.DirectX.Direct3D.TextureLoader.FromFile(device, Constants.DEFAULT_IMAGE, 0, 0, 0, Microsoft.DirectX.Direct3D.Usage.None, Microsoft.DirectX.Direct3D.Format.A8R8G8B8, Microsoft.DirectX.Direct3D.Pool.Managed, Microsoft.DirectX.Direct3D.Filter.None, Microsoft.DirectX.Direct3D.Filter.None, 0, ref defaultTextureInfo); 
				transparentTexture = Microsoft.DirectX.Direct3D.TextureLoader.FromFile(device, Constants.TRANSPARENT_IMAGE, 0, 0, 0, Microsoft.DirectX.Direct3D.Usage.None, Microsoft.DirectX.Direct3D.Format.A8R8G8B8, Microsoft.DirectX.Direct3D.Pool.Managed, Microsoft.DirectX.Direct3D.Filter.None, Microsoft.DirectX.Direct3D.Filter.None, 0, ref transparentTextureInfo); 
			} catch {
				MessageBox.Show("Error Loading default images.");
				throw;
			}
			reset();
		}

		/// <summary>
		/// Returns all three tables to the state where every listed name maps to the default
		/// texture and its info, with loaded false.
		/// </summary>
		private void reset(){
			// Textures loaded from the previous skin are released before their tables are dropped.
			foreach(DictionaryEntry entry in loaded){
				// Only entries flagged true own a texture of their own. The rest hold the shared
				// default, which reset stores again just below.
				if((bool)entry.Value){
					((Microsoft.DirectX.Direct3D.Texture)textures[entry.Key]).Dispose();
				}
			}
			textures = null;
			textureInformation = null;
			loaded = null;
			// New tables are built rather than cleared, which also drops any key that load added
			// for an ID outside artAssetNames.
			textures = new Hashtable(Constants.NUM_ART_ASSETS, 1);
			textureInformation = new Hashtable(Constants.NUM_ART_ASSETS, 1);
			loaded = new Hashtable(Constants.NUM_ART_ASSETS, 1);
			for(int i = 0; i < Constants.NUM_ART_ASSETS; i++){
				textures.Add(artAssetNames[i], defaultTexture);
				textureInformation.Add(artAssetNames[i], defaultTextureInfo);
				loaded.Add(artAssetNames[i], false);
			}
		}

		/// <summary>
		/// Applies a skin. xmlData is expected to hold opt/Mapping elements, each with FileName and
		/// ArtAssetID attributes, and path is the folder those file names are relative to.
		/// </summary>
		public void load(System.Xml.XmlDocument xmlData, string path){
			// Gives current a value before the loop, so the Dispose after the loop has an object
			// even when no mapping loads.
			tgaFile current = new tgaFile(Constants.DEFAULT_IMAGE, myDevice);
			reset();

			//Load all specified art files.
			XmlNodeList mapNodes = xmlData.SelectNodes("opt/Mapping");
			
			foreach(XmlNode mapNode in mapNodes) {
				XmlAttributeCollection attr = mapNode.Attributes;

				// A mapping is skipped when FileName is empty or the file is missing, which leaves
				// that ID on the default. path is joined by plain concatenation, so "skin/" and
				// "bag1.tga" give "skin/bag1.tga", while "skin" gives "skinbag1.tga". A Mapping
				// without a FileName attribute throws here, outside the try.
				if(attr["FileName"].InnerXml != "" && System.IO.File.Exists(path + attr["FileName"].InnerXml)){
					try{
					  // If the file cannot be read and the constructor throws, no table has been
					  // touched yet, and the empty catch leaves the ID on its default.
					  current = new tgaFile(path + attr["FileName"].InnerXml, myDevice);
					  // Remove before Add lets the swap work for listed names and for IDs outside
					  // artAssetNames alike. Remove of an absent key does nothing, while Add of a
					  // present key would throw ArgumentException.
					  textures.Remove(attr["ArtAssetID"].InnerXml);
					  textureInformation.Remove(attr["ArtAssetID"].InnerXml);
					  loaded.Remove(attr["ArtAssetID"].InnerXml);
					  textures.Add(attr["ArtAssetID"].InnerXml, current.texture);
					  textureInformation.Add(attr["ArtAssetID"].InnerXml, current.info);
					  loaded.Add(attr["ArtAssetID"].InnerXml, true);
					} catch {
					}//end try/catch
				}//endif
			}//end foreach
			current.Dispose();
			System.GC.Collect();
		}//endLoad
	}
}
